/*
 * Sets the static CrackOver when a MyCar collider enters this trigger; only Start clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class Crack : MonoBehaviour
{
	[NonSerialized]
	public static bool CrackOver;

	public virtual void Start()
	{
		Crack.CrackOver = false;
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "MyCar")
		{
			Crack.CrackOver = true;
		}
	}
}
