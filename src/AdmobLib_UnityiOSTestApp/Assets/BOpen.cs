/*
 * Plays Open and DoorSound once when BMAN.BIn first becomes true, using b as the latch. It also
 * plays them again each time GOALGO.CanDown is raised, then clears that flag.
 */
using System;
using UnityEngine;

[Serializable]
public class BOpen : MonoBehaviour
{
	public AudioClip DoorSound;

	[NonSerialized]
	public static bool b;

	public virtual void Start()
	{
		BOpen.b = false;
	}

	public virtual void Update()
	{
		bool flag = true;
		if (BMAN.BIn == flag && !BOpen.b)
		{
			animation.Play("Open");
			audio.PlayOneShot(DoorSound);
			BOpen.b = true;
		}
		if (GOALGO.CanDown == flag)
		{
			animation.Play("Open");
			audio.PlayOneShot(DoorSound);
			GOALGO.CanDown = false;
		}
	}
}
