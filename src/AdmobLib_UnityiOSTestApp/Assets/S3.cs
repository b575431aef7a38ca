/*
 * Reads touches on the wheel pad while An.GetCar is true and publishes S3Ok and a steering angle
 * in statics. It keeps the id of the finger last seen on the pad, and that finger's lift resets
 * both values.
 */
using System;
using UnityEngine;

[Serializable]
public class S3 : MonoBehaviour
{
	public GUITexture Wheel;

	[NonSerialized]
	public static bool S3Ok;

	[NonSerialized]
	public static float wheelAngle;

	public int finger;

	public virtual void Start()
	{
		S3.S3Ok = false;
		S3.wheelAngle = 0f;
	}

	public virtual void Update()
	{
		bool flag = true;
		if (An.GetCar == flag)
		{
			int touchCount = Input.touchCount;
			for (int i = 0; i < touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (Wheel.HitTest(touch.position))
				{
					S3.S3Ok = true;
					// Positive when the touch is left of the pad's middle: for a pad at x 0 and
					// 400 wide, a touch at x 125 gives 0 + 200 - 125 = 75, and a touch at x 390
					// gives -190, clamped to -150.
					S3.wheelAngle = Mathf.Clamp(Wheel.pixelInset.x + Wheel.pixelInset.width / 2f - touch.position.x, -150f, 150f);
					finger = touch.fingerId;
				}
				if (touch.phase == TouchPhase.Ended && touch.fingerId == finger)
				{
					S3.S3Ok = false;
					S3.wheelAngle = 0f;
				}
			}
		}
	}
}
