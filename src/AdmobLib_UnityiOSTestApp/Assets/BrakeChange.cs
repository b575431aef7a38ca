/*
 * Every frame, shows C2 while Brake.BOk is true and C1 otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class BrakeChange : MonoBehaviour
{
	public Texture2D C1;

	public Texture2D C2;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool flag = true;
		if (!Brake.BOk)
		{
			guiTexture.texture = C1;
		}
		if (Brake.BOk == flag)
		{
			guiTexture.texture = C2;
		}
	}
}
