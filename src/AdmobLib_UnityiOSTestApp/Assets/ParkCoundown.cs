using System;
using UnityEngine;

[Serializable]
public class ParkCoundown : MonoBehaviour
{
	[NonSerialized]
	public static int CoundownOk;

	[NonSerialized]
	public static int CoundownOk2;

	public float Second;

	public virtual void Update()
	{
		Second += Time.deltaTime;
		if (!(Second < 1f))
		{
			Second -= 1f;
			ParkCoundown.CoundownOk++;
			ParkCoundown.CoundownOk2 = ParkCoundown.CoundownOk;
		}
	}
}
