/*
 * Animates a character that boards the nearest Car1-tagged object when ApplyDamageB(true) arrives.
 * CanUp lets that happen once: it snaps to the car, sends ApplyDamageC upwards, plays BOPEN,
 * raises BIn, disables the collider and plays INCAR two seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BMAN : MonoBehaviour
{
	[NonSerialized]
	public static bool BIn;

	public bool a;

	public bool CanUp;

	public virtual void Start()
	{
		BMAN.BIn = false;
		CanUp = false;
		animation.Play("BIdle");
	}

	public virtual void Update()
	{
	}

	public virtual void ApplyDamageG(bool B)
	{
	}

	public virtual void ApplyDamageO(bool O)
	{
		animation.Play("BOut");
	}

	public virtual void ApplyDamageB(bool B)
	{
		bool flag = true;
		if (B == flag && !CanUp)
		{
			FindClosestBody();
			SendMessageUpwards("ApplyDamageC", true);
			animation.Play("BOPEN");
			BMAN.BIn = true;
			StartCoroutine(INCR());
			collider.enabled = false;
			CanUp = true;
		}
	}

	/// <summary>
	/// Linear scan that compares squared distances, which orders the cars the same way as true
	/// distances without a square root. The transform moves at each new nearest car and ends on the
	/// closest. If nothing has the tag, it returns null and does not move.
	/// </summary>
	public virtual GameObject FindClosestBody()
	{
		GameObject[] cars = GameObject.FindGameObjectsWithTag("Car1");
		GameObject result = null;
		float closestDistance = float.PositiveInfinity;
		Vector3 position = transform.position;
		for (int i = 0; i < cars.Length; i++)
		{
			Vector3 offset = cars[i].transform.position - position;
			float sqrMagnitude = offset.sqrMagnitude;
			if (!(sqrMagnitude >= closestDistance))
			{
				result = cars[i];
				closestDistance = sqrMagnitude;
				transform.position = result.transform.position;
				transform.rotation = result.transform.rotation;
			}
		}
		return result;
	}

	public virtual IEnumerator INCR()
	{
		yield return new WaitForSeconds(2f);
		animation.Play("INCAR");
	}
}
