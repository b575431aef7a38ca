/*
 * Starts this object's looping audio the first time HurtMan.CanUp and An.GetCar are both true,
 * with AuS as the latch. It stops the audio whenever An.Win is true.
 */
using System;
using UnityEngine;

[Serializable]
public class AuSound : MonoBehaviour
{
	public AudioClip br;

	public bool AuS;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool flag = true;
		if (HurtMan.CanUp == flag && An.GetCar == flag && !AuS)
		{
			audio.Play();
			audio.loop = true;
			AuS = true;
		}
		if (An.Win == flag)
		{
			audio.Stop();
		}
	}
}
