/*
 * LdOK is true after a MyCar collider enters this trigger and false after one leaves. Start clears
 * it, and any MyCar exit clears it too.
 */
using System;
using UnityEngine;

[Serializable]
public class ParkLd : MonoBehaviour
{
	[NonSerialized]
	public static bool LdOK;

	public virtual void Start()
	{
		ParkLd.LdOK = false;
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "MyCar")
		{
			ParkLd.LdOK = true;
		}
	}

	public virtual void OnTriggerExit(Collider c)
	{
		if (c.gameObject.tag == "MyCar")
		{
			ParkLd.LdOK = false;
		}
	}
}
