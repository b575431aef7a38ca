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
			((MonoBehaviour)this).StartCoroutine(FindClosestBody2());
		}
	}

	public virtual void FindClosestBody()
	{
		((Component)this).gameObject.transform.parent = closest.transform;
		((Component)this).transform.position = closest.transform.position;
		((Component)this).transform.rotation = closest.transform.rotation;
	}

	public virtual IEnumerator FindClosestBody2()
	{
		yield return new WaitForSeconds(2f);
		((Component)this).gameObject.transform.parent = closest2.transform;
		((Component)this).transform.position = closest2.transform.position;
		((Component)this).transform.rotation = closest2.transform.rotation;
	}
}
