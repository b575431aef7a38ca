/*
 * Sets the CarAn clip's speed to Speeds every frame, so changes take effect during playback.
 */
using System;
using UnityEngine;

[Serializable]
public class CarAnFast : MonoBehaviour
{
	public float Speeds = 0.5f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		animation["CarAn"].speed = Speeds;
	}
}
