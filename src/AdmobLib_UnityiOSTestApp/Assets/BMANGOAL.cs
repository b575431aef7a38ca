/*
 * Destroys its own GameObject two seconds after receiving ApplyDamageC(true), such as the message
 * BMAN sends upwards.
 */
using System;
using UnityEngine;

[Serializable]
public class BMANGOAL : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void ApplyDamageC(bool C)
	{
		bool flag = true;
		if (C == flag)
		{
			UnityEngine.Object.Destroy(gameObject, 2f);
		}
	}
}
