/*
 * RdOK is true after a MyCar collider enters this trigger and false after one leaves. Start clears
 * it, and any MyCar exit clears it too.
 */
using System;
using UnityEngine;

[Serializable]
public class ParkRd : MonoBehaviour
{
	[NonSerialized]
	public static bool RdOK;

	public virtual void Start()
	{
		ParkRd.RdOK = false;
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "MyCar")
		{
			ParkRd.RdOK = true;
		}
	}

	public virtual void OnTriggerExit(Collider c)
	{
		if (c.gameObject.tag == "MyCar")
		{
			ParkRd.RdOK = false;
		}
	}
}
