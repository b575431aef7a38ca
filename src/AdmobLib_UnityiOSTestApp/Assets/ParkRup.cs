/*
 * RUpOK is true after a MyCar collider enters this trigger and false after one leaves. Start
 * clears it, and any MyCar exit clears it too.
 */
using System;
using UnityEngine;

[Serializable]
public class ParkRup : MonoBehaviour
{
	[NonSerialized]
	public static bool RUpOK;

	public virtual void Start()
	{
		ParkRup.RUpOK = false;
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "MyCar")
		{
			ParkRup.RUpOK = true;
		}
	}

	public virtual void OnTriggerExit(Collider c)
	{
		if (c.gameObject.tag == "MyCar")
		{
			ParkRup.RUpOK = false;
		}
	}
}
