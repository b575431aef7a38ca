/*
 * LUpOK is true after a MyCar collider enters this trigger and false after one leaves. Start
 * clears it, and any MyCar exit clears it too.
 */
using System;
using UnityEngine;

[Serializable]
public class ParkLup : MonoBehaviour
{
	[NonSerialized]
	public static bool LUpOK;

	public virtual void Start()
	{
		ParkLup.LUpOK = false;
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "MyCar")
		{
			ParkLup.LUpOK = true;
		}
	}

	public virtual void OnTriggerExit(Collider c)
	{
		if (c.gameObject.tag == "MyCar")
		{
			ParkLup.LUpOK = false;
		}
	}
}
