/*
 * Moves this object onto an anchor when OPENAU.CanOpenSh is raised and An.TakeOff is false. While
 * An.Take is true it snaps to closest at once. Otherwise it moves to closest2 two seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AuI : MonoBehaviour
{
	public GameObject closest;

	public GameObject closest2;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool flag = true;
		if (OPENAU.CanOpenSh == flag && !An.TakeOff && An.Take == flag)
		{
			FindClosestBody();
		}
		if (OPENAU.CanOpenSh == flag && !An.TakeOff && !An.Take)
		{
			StartCoroutine(FindClosestBody2());
		}
	}

	public virtual void FindClosestBody()
	{
		// Position and rotation are copied too, so the object sits exactly on the anchor.
		gameObject.transform.parent = closest.transform;
		transform.position = closest.transform.position;
		transform.rotation = closest.transform.rotation;
	}

	public virtual IEnumerator FindClosestBody2()
	{
		yield return new WaitForSeconds(2f);
		gameObject.transform.parent = closest2.transform;
		transform.position = closest2.transform.position;
		transform.rotation = closest2.transform.rotation;
	}
}
