/*
 * When the static CanOpenSh is set true, the back door plays "Open" and its sound once, then Shut
 * clears the flag after two seconds so it can open again. While a Player-tagged collider is inside
 * its trigger, An.SHOpen stays true.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class OPENAU : MonoBehaviour
{
	public AudioClip DoorSound;

	[NonSerialized]
	public static bool CanOpenSh;

	public bool Opening;

	public virtual void Start()
	{
		OPENAU.CanOpenSh = false;
	}

	public virtual void Update()
	{
		bool flag = true;
		if (OPENAU.CanOpenSh == flag && !Opening)
		{
			animation.Play("Open");
			audio.PlayOneShot(DoorSound);
			Opening = true;
			// Opening stays true until Shut runs, so the later frames in those two seconds do not
			// restart the animation.
			StartCoroutine(Shut());
		}
	}

	public virtual IEnumerator Shut()
	{
		yield return new WaitForSeconds(2f);
		OPENAU.CanOpenSh = false;
		Opening = false;
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "Player")
		{
			An.SHOpen = true;
		}
	}

	public virtual void OnTriggerExit(Collider c)
	{
		if (c.gameObject.tag == "Player")
		{
			An.SHOpen = false;
		}
	}
}
