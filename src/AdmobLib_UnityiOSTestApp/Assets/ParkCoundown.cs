/*
 * Adds one to the static CoundownOk for each full second of frame time and copies each new value
 * into CoundownOk2. If other code changes CoundownOk, the part-second is reset to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class ParkCoundown : MonoBehaviour
{
	[NonSerialized]
	public static int CoundownOk;

	[NonSerialized]
	public static int CoundownOk2;

	private float second;

	private int counted;

	public virtual void Update()
	{
		if (ParkCoundown.CoundownOk != counted)
		{
			second = 0f;
		}
		second += Time.deltaTime;
		if (!(second < 1f))
		{
			second -= 1f;
			ParkCoundown.CoundownOk++;
			ParkCoundown.CoundownOk2 = ParkCoundown.CoundownOk;
		}
		counted = ParkCoundown.CoundownOk;
	}
}
