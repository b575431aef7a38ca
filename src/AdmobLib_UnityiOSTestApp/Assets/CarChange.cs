/*
 * Swaps between two car models. Car02 starts hidden, ApplyDamage(true) swaps Car02 in for Car01
 * after two seconds, and ApplyDamage(false) restores Car01 at once.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CarChange : MonoBehaviour
{
	public GameObject Car01;

	public GameObject Car02;

	public virtual void Start()
	{
		Car02.SetActiveRecursively(false);
	}

	public virtual void Update()
	{
	}

	public virtual void ApplyDamage(bool damage)
	{
		bool flag = true;
		if (damage == flag)
		{
			StartCoroutine(WaitCar());
		}
		// A false call made during the two-second wait is undone when WaitCar finishes.
		if (!damage)
		{
			Car01.SetActiveRecursively(true);
			Car02.SetActiveRecursively(false);
		}
	}

	public virtual IEnumerator WaitCar()
	{
		yield return new WaitForSeconds(2f);
		Car01.SetActiveRecursively(false);
		Car02.SetActiveRecursively(true);
	}
}
