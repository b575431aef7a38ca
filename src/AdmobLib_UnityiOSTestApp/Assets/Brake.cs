/*
 * Tracks whether the StopButton texture is held while in the car, and publishes this as brakeOk (1
 * or 0) and as BOk.
 */
using System;
using UnityEngine;

[Serializable]
public class Brake : MonoBehaviour
{
	public GUITexture StopButton;

	[NonSerialized]
	public static int brakeOk;

	[NonSerialized]
	public static bool BOk;

	public int finger;

	public virtual void Start()
	{
		Brake.brakeOk = 0;
		Brake.BOk = false;
	}

	public virtual void Update()
	{
		bool flag = true;
		if (An.GetCar == flag)
		{
			int touchCount = Input.touchCount;
			if (touchCount > 0)
			{
				// Any touch over the button presses it and records its fingerId. Only that finger
				// ending releases it. While An.GetCar is false, touches are ignored and the last
				// state stays.
				for (int i = 0; i < touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (StopButton.HitTest(touch.position))
					{
						Brake.brakeOk = 1;
						Brake.BOk = true;
						finger = touch.fingerId;
					}
					if (touch.phase == TouchPhase.Ended && touch.fingerId == finger)
					{
						Brake.brakeOk = 0;
						Brake.BOk = false;
					}
				}
			}
		}
	}
}
