/*
 * Picks one of five cameras from ChangeCam each frame. The value is 0 on foot and 5 on a win, and
 * StopButton taps step it. The in-car block turns on camera2 whenever GetCar is true without a
 * win. The blocks for 2 and 3 come after it, so they override it in the same frame.
 */
using System;
using UnityEngine;

[Serializable]
public class CamChange : MonoBehaviour
{
	public GUITexture StopButton;

	public bool camc;

	public Camera camera1;

	public Camera camera2;

	public Camera camera3;

	public Camera camera4;

	public Camera camera5;

	public int ChangeCam;

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void Update()
	{
		bool flag = true;
		if (An.Win == flag)
		{
			ChangeCam = 5;
		}
		if (!An.GetCar && !An.Win)
		{
			ChangeCam = 0;
		}
		int touchCount = Input.touchCount;
		if (touchCount > 0)
		{
			for (int i = 0; i < touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				// camc makes one press step ChangeCam only once. It resets when any touch ends,
				// not only the touch on the button.
				if (StopButton.HitTest(touch.position) && !camc)
				{
					camc = true;
					ChangeCam++;
				}
				if (touch.phase == TouchPhase.Ended)
				{
					camc = false;
				}
			}
		}
		if (ChangeCam == 0)
		{
			camera1.enabled = true;
			camera2.enabled = false;
			camera3.enabled = false;
			camera4.enabled = false;
			camera5.enabled = false;
		}
		if (An.GetCar == flag && !An.Win && (ChangeCam == 1 || An.GetCar == flag))
		{
			camera1.enabled = false;
			camera2.enabled = true;
			camera3.enabled = false;
			camera4.enabled = false;
			camera5.enabled = false;
		}
		if (ChangeCam == 2)
		{
			camera1.enabled = false;
			camera2.enabled = false;
			camera3.enabled = true;
			camera4.enabled = false;
			camera5.enabled = false;
		}
		if (ChangeCam == 3)
		{
			camera1.enabled = false;
			camera2.enabled = false;
			camera3.enabled = false;
			camera4.enabled = true;
			camera5.enabled = false;
		}
		// A value of 4 wraps back to 1 without switching cameras. The in-car block has already
		// turned camera2 on in this frame.
		if (ChangeCam == 4)
		{
			ChangeCam = 1;
		}
		if (ChangeCam == 5)
		{
			camera1.enabled = false;
			camera2.enabled = false;
			camera3.enabled = false;
			camera4.enabled = false;
			camera5.enabled = true;
		}
	}
}
