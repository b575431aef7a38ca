/*
 * The front door plays "Open" with its sound each time An.OpenD turns from false to true, and once
 * for An.OutAn, latched by the static OutS that Start resets. An.InOk is true while a
 * Player-tagged collider is inside the door's trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class Open : MonoBehaviour
{
	public AudioClip DoorSound;

	[NonSerialized]
	public static bool OutS;

	public bool DoorOpen;

	public virtual void Start()
	{
		Open.OutS = false;
	}

	public virtual void Update()
	{
		bool flag = true;
		if (An.OpenD == flag && !DoorOpen)
		{
			animation.Play("Open");
			audio.PlayOneShot(DoorSound);
		}
		// DoorOpen copies An.OpenD every frame, so only a change from false to true plays the door
		// again.
		DoorOpen = An.OpenD;
		if (An.OutAn == flag && !Open.OutS)
		{
			animation.Play("Open");
			audio.PlayOneShot(DoorSound);
			Open.OutS = true;
		}
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "Player")
		{
			An.InOk = true;
		}
	}

	public virtual void OnTriggerExit(Collider c)
	{
		if (c.gameObject.tag == "Player")
		{
			An.InOk = false;
		}
	}
}
