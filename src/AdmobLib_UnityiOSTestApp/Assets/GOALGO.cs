/*
 * Sets the static CanDown when a MyCar collider enters; only Start clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class GOALGO : MonoBehaviour
{
	[NonSerialized]
	public static bool CanDown;

	public virtual void Start()
	{
		GOALGO.CanDown = false;
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "MyCar")
		{
			GOALGO.CanDown = true;
		}
	}
}
