/*
 * Drives a character's Animation component, its on-screen buttons and its win and lose feedback
 * through static flags shared with other scripts. Start resets every static flag and marks the
 * one-shot clips as WrapMode.Once. Each frame, Update reads flags such as Win, GetCar,
 * Crack.CrackOver, Hbar.TimeOver and S3.wheelAngle to pick a clip to cross-fade, to toggle scene
 * objects and to start coroutines. OnGUI draws the enter, exit and take buttons, and their clicks
 * set the flags that Update reacts to. Short coroutines clear latches after a fixed delay, so a
 * button or clip cannot retrigger until that delay has passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class An : MonoBehaviour
{
	/// <summary>
	/// Playback speeds and fade times for the named clips. IdleAnimSpeed and IdleBlendTime are also
	/// used for the TakeOff, IdleCar and Lose clips.
	/// </summary>
	public float WalkAnimSpeed = 1f;

	public float RunAnimSpeed = 1f;

	public float JumpAnimSpeed = 1f;

	public float JumpBlendSpeed = 1f;

	public float TurnAnimSpeed = 1f;

	public float TurnBlendTime = 0.05f;

	public float WinAnimSpeed = 1f;

	public float WinBlendTime = 0.05f;

	public float IdleBlendTime = 1f;

	public float IdleAnimSpeed = 0.05f;

	public float AttackBlendTime = 0.05f;

	/// <summary>
	/// Each Pos is a button's centre and each Size is its width and height, in the 800x480
	/// reference units that OnGUI scales to the screen. For example, Pos (100,50) with Size (40,20)
	/// gives Rect(80,40,40,20).
	/// </summary>
	public Vector2 ButtonMMPos = new Vector2(0.5f, 0.5f);

	public Vector2 ButtonMMSize = new Vector2(0.5f, 0.5f);

	public Vector2 ButtonMM2Pos = new Vector2(0.5f, 0.5f);

	public Vector2 ButtonMM2Size = new Vector2(0.5f, 0.5f);

	public Vector2 Button1Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button1Size = new Vector2(0.5f, 0.5f);

	public Vector2 ButtonIntPos = new Vector2(0.5f, 0.5f);

	public Vector2 ButtonIntSize = new Vector2(0.5f, 0.5f);

	/// <summary>
	/// The buttons have empty labels, so the skin set before each one decides how it looks.
	/// </summary>
	public GUISkin StartSkin;

	public GUISkin StartSkinN;

	public GUISkin StartSkinS;

	public GUISkin StartSkinS2;

	public GUISkin StartSkin2;

	public GUISkin StartSkinMove;

	/// <summary>
	/// Read by Update but not set in this class. An axis counts as moved only when its magnitude is
	/// above 0.2.
	/// </summary>
	[NonSerialized]
	public static Vector2 ManStick;

	[NonSerialized]
	public static bool OutOk;

	[NonSerialized]
	public static bool InOk;

	/// <summary>
	/// One-frame request: Update plays the In clip and then clears it.
	/// </summary>
	[NonSerialized]
	public static bool InAn;

	/// <summary>
	/// True while the player is in the car. Update then shows the driving objects, hides SH and
	/// Mains, and skips the on-foot block.
	/// </summary>
	[NonSerialized]
	public static bool GetCar;

	[NonSerialized]
	public static bool GetCarOk;

	[NonSerialized]
	public static bool OpenD;

	/// <summary>
	/// On every frame this is true, Update calls Play("Out") and starts another OutCar, until the
	/// first OutCar clears it.
	/// </summary>
	[NonSerialized]
	public static bool OutAn;

	/// <summary>
	/// Set by E two seconds after entering the car. The in-car clips and the exit button need it,
	/// and the exit click clears it.
	/// </summary>
	public bool ExitOk;

	public GameObject FowardGui;

	public GameObject Street;

	public GameObject Gear;

	[NonSerialized]
	public static int WinInt;

	[NonSerialized]
	public static int WinP;

	/// <summary>
	/// Hides the enter button from the moment it is clicked until CanOut clears this, two seconds
	/// after an exit.
	/// </summary>
	public bool Outt;

	[NonSerialized]
	public static bool Win;

	/// <summary>
	/// Latch so the one-time part of the win transition runs only once.
	/// </summary>
	public bool WinOut;

	[NonSerialized]
	public static bool SHOpen;

	/// <summary>
	/// Reference resolution that the GUI is laid out in. Awake divides the screen size by it.
	/// </summary>
	private float baseW = 800f;

	private float baseH = 480f;

	private Vector2 scale;

	public GameObject CamOff;

	/// <summary>
	/// Shared by win and lose handling. Whichever sets it first plays its sound, and a win seen
	/// after it is set skips LevelGo.
	/// </summary>
	public bool SoundOk;

	public AudioClip WoSound;

	public AudioClip BoSound;

	public AudioClip NoSound;

	public AudioClip AuSound;

	public GameObject W;

	public GameObject L;

	public GameObject K;

	/// <summary>
	/// Latch so the timeout sounds and ad request happen only once.
	/// </summary>
	public bool TimeOverOk;

	[NonSerialized]
	public static bool OO;

	/// <summary>
	/// Latch so the Lose clip is cross-faded only once, whether it comes from a crash or a timeout.
	/// </summary>
	public bool s;

	/// <summary>
	/// Toggled by the take buttons. It makes the on-foot block use ManAui and AuiIdle instead of
	/// RUN and IDLE.
	/// </summary>
	[NonSerialized]
	public static bool Take;

	[NonSerialized]
	public static bool TakeOff;

	/// <summary>
	/// Hides both take buttons for 2.5 seconds after a click, until TKK clears it.
	/// </summary>
	public bool TK;

	public bool Co;

	public bool AuS;

	public GameObject SH;

	public GameObject Mains;

	/// <summary>
	/// Set when the matching level-1 hint button is pressed, so that button is not drawn again.
	/// </summary>
	public bool MoveGui;

	public bool MoveGui2;

	public GameObject Fin;

	[NonSerialized]
	public static bool WinCan;

	public GameObject Fin2;

	/// <summary>
	/// Latch so a win requests the ad only once.
	/// </summary>
	public bool CanAD;

	/// <summary>
	/// Static fields keep their values across scene loads, so every shared flag is reset here.
	/// </summary>
	public virtual void Start()
	{
		An.InOk = false;
		An.WinCan = false;
		An.Take = false;
		An.SHOpen = false;
		An.WinInt = 0;
		An.WinP = 0;
		An.TakeOff = false;
		An.OO = false;
		An.InAn = false;
		An.GetCar = false;
		An.GetCarOk = false;
		An.OpenD = false;
		An.OutOk = false;
		// Loop is the default for every clip. The clips switched to Once below stop after one play
		// instead of repeating.
		animation.wrapMode = WrapMode.Loop;
		animation.CrossFade("IDLE");
		animation["In"].wrapMode = WrapMode.Once;
		animation["Lose"].wrapMode = WrapMode.Once;
		animation["TakeOff"].wrapMode = WrapMode.Once;
		animation["Out"].wrapMode = WrapMode.Once;
		animation["Left"].wrapMode = WrapMode.Once;
		animation["Right"].wrapMode = WrapMode.Once;
		An.OutAn = false;
		An.Win = false;
	}

	public virtual void Awake()
	{
		// For example, a 1600x960 screen gives a scale of (2,2), so a button laid out at x=400 is
		// drawn at x=800.
		scale = new Vector2(UnityBuiltins.parseFloat(Screen.width) / baseW, UnityBuiltins.parseFloat(Screen.height) / baseH);
	}

	public virtual void Update()
	{
		bool flag = true;
		if (An.Win == flag && !CanAD)
		{
			StartCoroutine(AD());
			CanAD = true;
		}
		// Raising OPENAU.CanOpenSh starts the TakeOff clip. TakeOff latches it until TakeOffCan
		// releases it, and the on-foot block stays off during that time.
		if (OPENAU.CanOpenSh == flag && !An.TakeOff)
		{
			animation.CrossFade("TakeOff", IdleBlendTime);
			animation["TakeOff"].speed = IdleAnimSpeed;
			An.TakeOff = true;
			StartCoroutine(TakeOffCan());
		}
		// Idle in-car pose, shown while S3.S3Ok is false and no gear change, crash, win or timeout
		// is active.
		if (ExitOk == flag && !S3.S3Ok && !GearChange.ChangeOk && !Crack.CrackOver && !An.Win && !Hbar.TimeOver)
		{
			animation.CrossFade("IdleCar", IdleBlendTime);
			animation["IdleCar"].speed = IdleAnimSpeed;
		}
		// The sign of S3.wheelAngle picks Left or Right, and its size sets the position within the
		// clip. An angle of 75 sets Left's normalizedTime to 0.5, and -150 sets Right's to 1. At
		// exactly 0, neither branch runs.
		if (ExitOk == flag && S3.S3Ok == flag && !(S3.wheelAngle <= 0f) && !GearChange.ChangeOk && !Crack.CrackOver && !An.Win && !Hbar.TimeOver)
		{
			animation["Left"].normalizedTime = S3.wheelAngle / 150f;
			animation.CrossFade("Left", TurnBlendTime);
			animation["Left"].speed = TurnAnimSpeed;
		}
		if (ExitOk == flag && S3.S3Ok == flag && !(S3.wheelAngle >= 0f) && !GearChange.ChangeOk && !Crack.CrackOver && !An.Win && !Hbar.TimeOver)
		{
			animation["Right"].normalizedTime = (0f - S3.wheelAngle) / 150f;
			animation.CrossFade("Right", TurnBlendTime);
			animation["Right"].speed = TurnAnimSpeed;
		}
		if (ExitOk == flag && GearChange.ChangeOk == flag && !Crack.CrackOver && !An.Win && !Hbar.TimeOver)
		{
			animation.CrossFade("Back", TurnBlendTime);
			animation["Back"].speed = TurnAnimSpeed;
		}
		// A new Lose coroutine starts on every frame that CrackOver is true. Each shows L after
		// three seconds, and SoundOk lets only the first one play the sound and request an ad.
		if (Crack.CrackOver == flag)
		{
			StartCoroutine(Lose());
			if (!s)
			{
				animation.CrossFade("Lose", IdleBlendTime);
				animation["Lose"].speed = IdleAnimSpeed;
				s = true;
			}
		}
		if (Hbar.TimeOver == flag)
		{
			K.SetActiveRecursively(true);
			if (!s)
			{
				animation.CrossFade("Lose", IdleBlendTime);
				animation["Lose"].speed = IdleAnimSpeed;
				s = true;
			}
		}
		// Timeout sounds and an ad request, only if there was no crash and no win.
		if (Hbar.TimeOver == flag && !Crack.CrackOver && !An.Win && !TimeOverOk)
		{
			StartCoroutine(AD());
			TimeOverOk = true;
			audio.PlayOneShot(BoSound);
			audio.PlayOneShot(NoSound);
		}
		// First frame of a win: sets WinCan, unlocks the next stage through LevelGo and plays the
		// sounds.
		if (An.Win == flag && !SoundOk)
		{
			An.WinCan = true;
			LevelGo();
			SoundOk = true;
			audio.PlayOneShot(WoSound);
			audio.PlayOneShot(BoSound);
		}
		// A value of 4 or more declares the win.
		if (ParkCoundown.CoundownOk2 >= 4)
		{
			An.Win = true;
		}
		// The win visuals wait for GameStart.StartCanGo2. The one-time part forces the character
		// out of the car, and two seconds later WinGo lowers it.
		if (An.Win == flag && GameStart.StartCanGo2 == flag)
		{
			W.SetActiveRecursively(true);
			animation.CrossFade("Win", WinBlendTime);
			animation["Win"].speed = WinAnimSpeed;
			if (!WinOut)
			{
				An.InOk = false;
				StartCoroutine(WinGo());
				An.OutAn = true;
				An.OpenD = false;
				WinOut = true;
				An.OutOk = false;
				An.GetCar = false;
				An.GetCarOk = false;
			}
		}
		// Runs every frame, so the visibility of these objects follows GetCar directly.
		if (An.GetCar == flag)
		{
			FowardGui.SetActiveRecursively(true);
			Street.SetActiveRecursively(true);
			Gear.SetActiveRecursively(true);
			SH.SetActiveRecursively(false);
			Mains.SetActiveRecursively(false);
			CamOff.SetActiveRecursively(true);
		}
		else
		{
			FowardGui.SetActiveRecursively(false);
			Street.SetActiveRecursively(false);
			Gear.SetActiveRecursively(false);
			SH.SetActiveRecursively(true);
			Mains.SetActiveRecursively(true);
			CamOff.SetActiveRecursively(false);
		}
		if (An.InAn == flag)
		{
			animation.Play("In");
			An.InAn = false;
		}
		if (An.OutAn == flag)
		{
			animation.Play("Out");
			StartCoroutine(OutCar());
		}
		// On-foot movement runs only when there is no take-off, the game has started, it is not
		// paused, the player is not in or leaving the car, and there is no win.
		if (!An.TakeOff && GameStart.StartCanGo2 == flag && !GameButton.PauseOk && !An.GetCar && !An.OutAn && !An.Win)
		{
			// For example, a stick of (0.1, -0.5) counts as moving. Because y is below -0.2, RUN
			// then plays backwards.
			if (Mathf.Abs(An.ManStick.y) > 0.2f || !(Mathf.Abs(An.ManStick.x) <= 0.2f))
			{
				// Holding Run plays RUN at RunAnimSpeed. Without it, the same clip plays at
				// WalkAnimSpeed.
				if (Input.GetButton("Run"))
				{
					animation.CrossFade("RUN");
					animation["RUN"].speed = RunAnimSpeed;
					if (!(An.ManStick.y >= -0.2f))
					{
						animation["RUN"].speed = 0f - RunAnimSpeed;
					}
				}
				else
				{
					if (!An.Take)
					{
						animation.CrossFade("RUN");
						animation["RUN"].speed = WalkAnimSpeed;
					}
					if (An.Take == flag)
					{
						animation.CrossFade("ManAui");
						animation["ManAui"].speed = RunAnimSpeed;
					}
					if (!(An.ManStick.y >= -0.2f))
					{
						animation["RUN"].speed = 0f - WalkAnimSpeed;
					}
				}
			}
			else
			{
				if (!An.Take)
				{
					animation.CrossFade("IDLE");
				}
				if (An.Take == flag)
				{
					animation.CrossFade("AuiIdle");
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		bool flag = true;
		// Every Rect below is in 800x480 reference units. This call scales them to the screen
		// around the top-left corner.
		GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
		GUI.skin = StartSkinMove;
		// Level-1 hint buttons. Each click destroys its object and sets the flag that stops the
		// button being drawn.
		if (Level1.level == 1 && !MoveGui && GUI.Button(new Rect(ButtonMMPos.x - ButtonMMSize.x / 2f, ButtonMMPos.y - ButtonMMSize.y / 2f, ButtonMMSize.x, ButtonMMSize.y), string.Empty))
		{
			MoveGui = true;
			UnityEngine.Object.Destroy(Fin);
		}
		if (Level1.level == 1 && !MoveGui2 && GUI.Button(new Rect(ButtonMM2Pos.x - ButtonMM2Size.x / 2f, ButtonMM2Pos.y - ButtonMM2Size.y / 2f, ButtonMM2Size.x, ButtonMM2Size.y), string.Empty))
		{
			MoveGui2 = true;
			UnityEngine.Object.Destroy(Fin2);
		}
		GUI.skin = StartSkinN;
		// Enter button. Its click sets GetCar, requests the In clip and starts E, so the exit
		// button appears only two seconds later.
		if (!An.Take && An.InOk == flag && !An.OutOk && !Outt && !An.Win && !Hbar.TimeOver && !Crack.CrackOver)
		{
			GUI.skin = StartSkin;
			if (GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2f, Button1Pos.y - Button1Size.y / 2f, Button1Size.x, Button1Size.y), string.Empty))
			{
				An.OO = true;
				An.OpenD = true;
				An.InOk = false;
				An.InAn = true;
				An.GetCar = true;
				An.OutOk = true;
				Outt = true;
				StartCoroutine(E());
			}
		}
		// Exit button, drawn in the same rectangle as the enter button. Its click starts the Out
		// sequence through OutAn, and CanOut allows entering again after two seconds.
		if (!An.Take && An.OutOk == flag && ExitOk == flag && !An.Win && !Hbar.TimeOver && !Crack.CrackOver)
		{
			GUI.skin = StartSkin2;
			if (GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2f, Button1Pos.y - Button1Size.y / 2f, Button1Size.x, Button1Size.y), string.Empty))
			{
				An.OO = false;
				An.InOk = false;
				An.OutOk = false;
				An.GetCar = false;
				An.GetCarOk = false;
				An.OutAn = true;
				An.OpenD = false;
				ExitOk = false;
				StartCoroutine(CanOut());
			}
		}
		// Take button in the same rectangle. It sets Take and raises OPENAU.CanOpenSh, which
		// Update turns into the TakeOff clip. TK blocks both take buttons for 2.5 seconds.
		if (An.SHOpen == flag && !An.Take && !OPENAU.CanOpenSh && !Co && !TK && GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2f, Button1Pos.y - Button1Size.y / 2f, Button1Size.x, Button1Size.y), string.Empty))
		{
			OPENAU.CanOpenSh = true;
			TK = true;
			StartCoroutine(TKK());
			An.Take = true;
			StartCoroutine(Cok());
		}
		// The same button when Take is already true. It clears Take instead of setting it.
		if (An.SHOpen == flag && An.Take == flag && !OPENAU.CanOpenSh && !Co && !TK && GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2f, Button1Pos.y - Button1Size.y / 2f, Button1Size.x, Button1Size.y), string.Empty))
		{
			OPENAU.CanOpenSh = true;
			TK = true;
			StartCoroutine(TKK());
			StartCoroutine(Cok());
			An.Take = false;
		}
	}

	/// <summary>
	/// Releases the TakeOff latch two seconds after the clip starts.
	/// </summary>
	public virtual IEnumerator TakeOffCan()
	{
		yield return new WaitForSeconds(2f);
		An.TakeOff = false;
	}

	public virtual IEnumerator TKK()
	{
		yield return new WaitForSeconds(2.5f);
		TK = false;
	}

	public virtual IEnumerator Cok()
	{
		yield return new WaitForSeconds(2f);
		Co = false;
	}

	/// <summary>
	/// Only the y of the position changes. The x and z values stay as they are.
	/// </summary>
	public virtual IEnumerator WinGo()
	{
		yield return new WaitForSeconds(2f);
		Vector3 position = transform.position;
		position.y = 0.1f;
		transform.position = position;
	}

	public virtual IEnumerator CanOut()
	{
		yield return new WaitForSeconds(2f);
		Outt = false;
	}

	/// <summary>
	/// Ends the exit by clearing OutAn, so Update stops replaying Out, and also clears Open.OutS.
	/// </summary>
	public virtual IEnumerator OutCar()
	{
		yield return new WaitForSeconds(2f);
		An.OutAn = false;
		Open.OutS = false;
	}

	public virtual IEnumerator E()
	{
		yield return new WaitForSeconds(2f);
		ExitOk = true;
	}

	public virtual IEnumerator Lose()
	{
		yield return new WaitForSeconds(3f);
		L.SetActiveRecursively(true);
		if (!SoundOk)
		{
			StartCoroutine(AD());
			SoundOk = true;
			audio.PlayOneShot(BoSound);
		}
	}

	/// <summary>
	/// Unlocks the stage after the current one: level n sets LoadStage.level(n+1)go to 1, so level
	/// 7 sets level8go. Levels outside 1 to 39 set nothing.
	/// </summary>
	public virtual void LevelGo()
	{
		if (Level1.level == 1)
		{
			LoadStage.level2go = 1;
		}
		if (Level1.level == 2)
		{
			LoadStage.level3go = 1;
		}
		if (Level1.level == 3)
		{
			LoadStage.level4go = 1;
		}
		if (Level1.level == 4)
		{
			LoadStage.level5go = 1;
		}
		if (Level1.level == 5)
		{
			LoadStage.level6go = 1;
		}
		if (Level1.level == 6)
		{
			LoadStage.level7go = 1;
		}
		if (Level1.level == 7)
		{
			LoadStage.level8go = 1;
		}
		if (Level1.level == 8)
		{
			LoadStage.level9go = 1;
		}
		if (Level1.level == 9)
		{
			LoadStage.level10go = 1;
		}
		if (Level1.level == 10)
		{
			LoadStage.level11go = 1;
		}
		if (Level1.level == 11)
		{
			LoadStage.level12go = 1;
		}
		if (Level1.level == 12)
		{
			LoadStage.level13go = 1;
		}
		if (Level1.level == 13)
		{
			LoadStage.level14go = 1;
		}
		if (Level1.level == 14)
		{
			LoadStage.level15go = 1;
		}
		if (Level1.level == 15)
		{
			LoadStage.level16go = 1;
		}
		if (Level1.level == 16)
		{
			LoadStage.level17go = 1;
		}
		if (Level1.level == 17)
		{
			LoadStage.level18go = 1;
		}
		if (Level1.level == 18)
		{
			LoadStage.level19go = 1;
		}
		if (Level1.level == 19)
		{
			LoadStage.level20go = 1;
		}
		if (Level1.level == 20)
		{
			LoadStage.level21go = 1;
		}
		if (Level1.level == 21)
		{
			LoadStage.level22go = 1;
		}
		if (Level1.level == 22)
		{
			LoadStage.level23go = 1;
		}
		if (Level1.level == 23)
		{
			LoadStage.level24go = 1;
		}
		if (Level1.level == 24)
		{
			LoadStage.level25go = 1;
		}
		if (Level1.level == 25)
		{
			LoadStage.level26go = 1;
		}
		if (Level1.level == 26)
		{
			LoadStage.level27go = 1;
		}
		if (Level1.level == 27)
		{
			LoadStage.level28go = 1;
		}
		if (Level1.level == 28)
		{
			LoadStage.level29go = 1;
		}
		if (Level1.level == 29)
		{
			LoadStage.level30go = 1;
		}
		if (Level1.level == 30)
		{
			LoadStage.level31go = 1;
		}
		if (Level1.level == 31)
		{
			LoadStage.level32go = 1;
		}
		if (Level1.level == 32)
		{
			LoadStage.level33go = 1;
		}
		if (Level1.level == 33)
		{
			LoadStage.level34go = 1;
		}
		if (Level1.level == 34)
		{
			LoadStage.level35go = 1;
		}
		if (Level1.level == 35)
		{
			LoadStage.level36go = 1;
		}
		if (Level1.level == 36)
		{
			LoadStage.level37go = 1;
		}
		if (Level1.level == 37)
		{
			LoadStage.level38go = 1;
		}
		if (Level1.level == 38)
		{
			LoadStage.level39go = 1;
		}
		if (Level1.level == 39)
		{
			LoadStage.level40go = 1;
		}
	}

	/// <summary>
	/// Waits one second, then calls LoadInterstitialAd on the Admob instance with false, a null
	/// dictionary and 0.
	/// </summary>
	public virtual IEnumerator AD()
	{
		yield return new WaitForSeconds(1f);
		AdmobAdAndroid.Instance().LoadInterstitialAd(false, (Dictionary<string, string>)null, 0);
	}
}
