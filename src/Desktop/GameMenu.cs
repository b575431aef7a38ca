/*
 * Draws the in-level overlay for pause, time-out, crash and win, and moves the player on to the
 * next level. Update copies An.Win into the static WinGo latch, and Start clears that latch when
 * the scene begins. OnGUI shows Menu and Retry buttons whenever any pause or end flag from An,
 * Crack, Hbar or GameButton is set. A Resume button appears only while paused with no end state,
 * and a Next button only on a win. Next raises the shared Menu1.levelgo by one and reloads
 * preload, or returns to the Menu scene after level 40.
 */
using System;
using UnityEngine;

[Serializable]
public class GameMenu : MonoBehaviour
{
    public Texture2D MenuGui;
    public Texture2D RetryGui;
    public Texture2D NextGui;
    public Texture2D ResumeGui;
    public Vector2 Button1Pos;
    public Vector2 Button2Pos;
    public Vector2 Button3Pos;
    public Vector2 Button4Pos;
    [NonSerialized]
    public static bool WinGo;
    public Vector2 Button1Size;
    public Vector2 Button2Size;
    public GUISkin StartSkin;
    private float baseW;
    private float baseH;
    private Vector2 scale;

    /// <summary>
    /// Every button position and size starts at (0.5, 0.5) layout units; baseW and baseH give the
    /// 800x480 reference.
    /// </summary>
    public GameMenu()
    {
        this.Button1Pos = new Vector2(0.5f, 0.5f);
        this.Button2Pos = new Vector2(0.5f, 0.5f);
        this.Button3Pos = new Vector2(0.5f, 0.5f);
        this.Button4Pos = new Vector2(0.5f, 0.5f);
        this.Button1Size = new Vector2(0.5f, 0.5f);
        this.Button2Size = new Vector2(0.5f, 0.5f);
        this.baseW = 800f;
        this.baseH = 480f;
    }

    static GameMenu()
    {
    }

    public virtual void Start()
    {
        // Static fields outlive scene loads, so the latch is cleared on each new scene; otherwise
        // a previous win would carry over.
        WinGo = false;
    }

    public virtual void Update()
    {
        bool flag = true;
        // Set every frame while An.Win stays true, so WinGo comes back on the frame after the Next
        // handler clears it.
        if (An.Win == flag)
        {
            WinGo = true;
        }
    }

    public virtual void Awake()
    {
        // Computed once at wake; OnGUI relies on it being set before the first GUI pass.
        this.scale = new Vector2((float)Screen.width / this.baseW, (float)Screen.height / this.baseH);
    }

    public virtual void OnGUI()
    {
        // flag is just true; comparisons against it test a bool for true.
        bool flag = true;
        // Scale is applied before the flag checks, so every button below uses 800x480 layout
        // coordinates.
        GUIUtility.ScaleAroundPivot(this.scale, Vector2.zero);
        // Any one of the four flags opens the panel; they are static, so other scripts can switch
        // the overlay on without a reference to this one.
        if (An.Win == flag || Crack.CrackOver == flag || Hbar.TimeOver == flag
            || GameButton.PauseOk == flag)
        {
            GUI.skin = this.StartSkin;
            // Same centring as elsewhere: a rect of Button1Size with its middle on the button
            // position.
            if (GUI.Button(new Rect(this.Button1Pos.x - (this.Button1Size.x / 2), this.Button1Pos.y
                - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), this.MenuGui))
            {
                Application.LoadLevel("Menu");
            }
            if (GUI.Button(new Rect(this.Button2Pos.x - (this.Button1Size.x / 2), this.Button2Pos.y
                - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), this.RetryGui))
            {
                // Retry reloads preload with Menu1.levelgo unchanged, so the same level number is
                // carried into that scene.
                Application.LoadLevel("preload");
            }
            // Because && short-circuits, GUI.Button is called, and Resume drawn, only while paused
            // with no win, crash or time-out; this button is sized by Button2Size rather than
            // Button1Size.
            if (GameButton.PauseOk == flag && !An.Win && !Crack.CrackOver && !Hbar.TimeOver
                && GUI.Button(new Rect(this.Button4Pos.x - (this.Button2Size.x / 2), this.Button4Pos.y
                - (this.Button2Size.y / 2), this.Button2Size.x, this.Button2Size.y), this.ResumeGui))
            {
                // With PauseOk cleared and no end flag set, none of the four opening conditions
                // holds, so the overlay closes on the next GUI pass.
                GameButton.PauseOk = false;
                GameButton.PauseS = false;
            }
        }
        // Short-circuit again: the Next button exists only on a win.
        if (An.Win == flag && GUI.Button(new Rect(this.Button3Pos.x - (this.Button1Size.x / 2),
            this.Button3Pos.y - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y),
            this.NextGui))
        {
            // The checks run in order, and each branch clears WinGo before raising levelgo, so the
            // next check fails. For example, with levelgo 3 and WinGo true, branch 3 sets WinGo
            // false and levelgo 4, and branch 4 then sees WinGo false and stops. Without the
            // reset, a single click would cascade all the way to 41.
            if (Menu1.levelgo == 1 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 2;
                print("GOod");
                Application.LoadLevel("preload");
            }
            // The pattern repeats for each level up to 39: the matching branch clears WinGo,
            // stores the next number and reloads preload.
            if (Menu1.levelgo == 2 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 3;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 3 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 4;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 4 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 5;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 5 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 6;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 6 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 7;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 7 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 8;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 8 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 9;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 9 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 10;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 10 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 11;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 11 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 12;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 12 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 13;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 13 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 14;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 14 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 15;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 15 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 16;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 16 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 17;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 17 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 18;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 18 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 19;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 19 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 20;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 20 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 21;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 21 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 22;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 22 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 23;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 23 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 24;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 24 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 25;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 25 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 26;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 26 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 27;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 27 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 28;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 28 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 29;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 29 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 30;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 30 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 31;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 31 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 32;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 32 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 33;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 33 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 34;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 34 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 35;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 35 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 36;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 36 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 37;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 37 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 38;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 38 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 39;
                Application.LoadLevel("preload");
            }
            if (Menu1.levelgo == 39 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 40;
                Application.LoadLevel("preload");
            }
            // Level 40 is the last step: it sets levelgo to 41 and goes to the Menu scene instead
            // of preload. A levelgo outside 1 to 40, or WinGo false, makes a Next click do
            // nothing.
            if (Menu1.levelgo == 40 && WinGo == flag)
            {
                WinGo = false;
                Menu1.levelgo = 41;
                Application.LoadLevel("Menu");
            }
        }
    }

    public virtual void Main()
    {
    }
}
