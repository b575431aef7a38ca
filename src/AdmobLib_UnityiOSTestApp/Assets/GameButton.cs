/*
 * Draws a pause button while GameStart.StartCanGo2 is true and the level is not won, crashed,
 * timed out or already paused. A press sets PauseOk and PauseS, and PauseOk then hides the button.
 * Start clears both flags.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameButton : MonoBehaviour
{
	public Vector2 Button1Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button1Size = new Vector2(0.5f, 0.5f);

	public GUISkin StartSkin;

	[NonSerialized]
	public static bool PauseOk;

	[NonSerialized]
	public static bool PauseS;

	private float baseW = 800f;

	private float baseH = 480f;

	private Vector2 scale;

	public virtual void Start()
	{
		GameButton.PauseOk = false;
		GameButton.PauseS = false;
	}

	public virtual void Awake()
	{
		scale = new Vector2(UnityBuiltins.parseFloat(Screen.width) / baseW, UnityBuiltins.parseFloat(Screen.height) / baseH);
	}

	public virtual void OnGUI()
	{
		bool flag = true;
		// Button1Pos is the button's centre in an 800 by 480 layout. On a 1600 by 960 screen the
		// scale is (2, 2), so a 60-wide button at x 760 covers pixels 1460 to 1580.
		GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
		GUI.skin = StartSkin;
		if (GameStart.StartCanGo2 == flag && !An.Win && !Crack.CrackOver && !Hbar.TimeOver && !GameButton.PauseOk && GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2f, Button1Pos.y - Button1Size.y / 2f, Button1Size.x, Button1Size.y), string.Empty))
		{
			GameButton.PauseOk = true;
			GameButton.PauseS = true;
		}
	}
}
