/*
 * Draws a level-select screen with Unity's immediate-mode GUI, laid out in 800x480 units and
 * scaled to the real screen. Level 1 always has a button. Each of levels 2 to 8 gets a button only
 * when its LoadStage flag equals 1 or Test is on. A click stores the level number in the static
 * Menu1.levelgo and loads the "preload" scene, so the chosen level reaches the next scene through
 * that static field. A last button with no text, drawn in the second skin, loads "ChooseMenu";
 * Awake must run before OnGUI so the scale factor is set.
 */
using System;
using UnityEngine;

[Serializable]
public class CMenu1 : MonoBehaviour
{
    public GUISkin StartSkin;
    public Texture BackGround;
    public GUISkin StartSkin2;
    public Vector2 Button1Pos;
    public Vector2 Button1Size;
    public Vector2 Button2Pos;
    public Vector2 Button3Pos;
    public Vector2 Button4Pos;
    public Vector2 Button5Pos;
    public Vector2 Button6Pos;
    public Vector2 Button7Pos;
    public Vector2 Button8Pos;
    public Vector2 Button9Pos;
    public Vector2 Button10Pos;
    public Vector2 Button11Pos;
    public Vector2 Button12Pos;
    public Vector2 Button13Pos;
    public Vector2 Button14Pos;
    public Vector2 Button15Pos;
    public Vector2 Button16Pos;
    public Vector2 Button17Pos;
    public Vector2 Button18Pos;
    public Vector2 Button19Pos;
    public Vector2 Button20Pos;
    public Vector2 Button21Pos;
    public Vector2 Button22Pos;
    public Vector2 Button23Pos;
    public Vector2 Button24Pos;
    public Vector2 Button25Pos;
    public Vector2 Button26Pos;
    public Vector2 Button27Pos;
    public Vector2 Button28Pos;
    public Vector2 Button29Pos;
    public Vector2 Button30Pos;
    public Vector2 Button31Pos;
    public Vector2 Button32Pos;
    public Vector2 Button33Pos;
    public Vector2 Button34Pos;
    public Vector2 Button35Pos;
    public Vector2 Button36Pos;
    /// <summary>
    /// Reference resolution for the layout; Awake divides the real screen size by these to get
    /// scale.
    /// </summary>
    private float baseW;
    private float baseH;
    /// <summary>
    /// Per-axis factor from layout units to pixels, e.g. a 1600x960 screen gives (2, 2) and a
    /// 1280x480 screen gives (1.6, 1).
    /// </summary>
    private Vector2 scale;
    public Vector2 Button37Pos;
    public Vector2 ButtonNePos;
    public Vector2 ButtonBaPos;
    public Vector2 ButtonBaSize;
    /// <summary>
    /// When true, every level button from 2 to 8 is drawn whatever the LoadStage flags say.
    /// </summary>
    public bool Test;
    public GUISkin StartSkin3;
    private bool Preload;

    /// <summary>
    /// Every position and size starts at (0.5, 0.5) layout units until serialized values replace
    /// it; baseW and baseH fix the 800x480 reference.
    /// </summary>
    public CMenu1()
    {
        this.Button1Pos = new Vector2(0.5f, 0.5f);
        this.Button1Size = new Vector2(0.5f, 0.5f);
        this.Button2Pos = new Vector2(0.5f, 0.5f);
        this.Button3Pos = new Vector2(0.5f, 0.5f);
        this.Button4Pos = new Vector2(0.5f, 0.5f);
        this.Button5Pos = new Vector2(0.5f, 0.5f);
        this.Button6Pos = new Vector2(0.5f, 0.5f);
        this.Button7Pos = new Vector2(0.5f, 0.5f);
        this.Button8Pos = new Vector2(0.5f, 0.5f);
        this.Button9Pos = new Vector2(0.5f, 0.5f);
        this.Button10Pos = new Vector2(0.5f, 0.5f);
        this.Button11Pos = new Vector2(0.5f, 0.5f);
        this.Button12Pos = new Vector2(0.5f, 0.5f);
        this.Button13Pos = new Vector2(0.5f, 0.5f);
        this.Button14Pos = new Vector2(0.5f, 0.5f);
        this.Button15Pos = new Vector2(0.5f, 0.5f);
        this.Button16Pos = new Vector2(0.5f, 0.5f);
        this.Button17Pos = new Vector2(0.5f, 0.5f);
        this.Button18Pos = new Vector2(0.5f, 0.5f);
        this.Button19Pos = new Vector2(0.5f, 0.5f);
        this.Button20Pos = new Vector2(0.5f, 0.5f);
        this.Button21Pos = new Vector2(0.5f, 0.5f);
        this.Button22Pos = new Vector2(0.5f, 0.5f);
        this.Button23Pos = new Vector2(0.5f, 0.5f);
        this.Button24Pos = new Vector2(0.5f, 0.5f);
        this.Button25Pos = new Vector2(0.5f, 0.5f);
        this.Button26Pos = new Vector2(0.5f, 0.5f);
        this.Button27Pos = new Vector2(0.5f, 0.5f);
        this.Button28Pos = new Vector2(0.5f, 0.5f);
        this.Button29Pos = new Vector2(0.5f, 0.5f);
        this.Button30Pos = new Vector2(0.5f, 0.5f);
        this.Button31Pos = new Vector2(0.5f, 0.5f);
        this.Button32Pos = new Vector2(0.5f, 0.5f);
        this.Button33Pos = new Vector2(0.5f, 0.5f);
        this.Button34Pos = new Vector2(0.5f, 0.5f);
        this.Button35Pos = new Vector2(0.5f, 0.5f);
        this.Button36Pos = new Vector2(0.5f, 0.5f);
        this.baseW = 800f;
        this.baseH = 480f;
        this.Button37Pos = new Vector2(0.5f, 0.5f);
        this.ButtonNePos = new Vector2(0.5f, 0.5f);
        this.ButtonBaPos = new Vector2(0.5f, 0.5f);
        this.ButtonBaSize = new Vector2(0.5f, 0.5f);
    }

    public virtual void Awake()
    {
        // Computed once at wake, so the factor reflects the screen size at that moment and a later
        // resolution change is not picked up.
        this.scale = new Vector2((float)Screen.width / this.baseW, (float)Screen.height / this.baseH);
    }

    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
        // flag is always true, so comparisons such as Test == flag just test a bool for true.
        bool flag = true;
        GUI.skin = this.StartSkin;
        // Pivoting at the origin multiplies every following GUI rect by scale, so the layout
        // coordinates below land proportionally on the real screen.
        GUIUtility.ScaleAroundPivot(this.scale, Vector2.zero);
        // Rects are centred on the position: x = Pos.x - Size.x/2, e.g. position (400, 240) with
        // size (100, 60) gives a rect at (350, 210) sized 100x60.
        if (GUI.Button(new Rect(this.Button1Pos.x - (this.Button1Size.x / 2), this.Button1Pos.y
            - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), "1"))
        {
            // The static level number is what survives the scene change to preload; buttons 1 and
            // 2 also log a debug line before loading.
            Menu1.levelgo = 1;
            print("SETaaaa");
            Application.LoadLevel("preload");
        }
        // Buttons 2 onward reuse Button1Size, so all level buttons share one size and differ only
        // in their centres.
        if (LoadStage.level2go == 1 || Test == flag)
        {
            if (GUI.Button(new Rect(this.Button2Pos.x - (this.Button1Size.x / 2), this.Button2Pos.y
                - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), "2"))
            {
                Menu1.levelgo = 2;
                print("SETaaa");
                Application.LoadLevel("preload");
            }
        }
        if (LoadStage.level3go == 1 || Test == flag)
        {
            if (GUI.Button(new Rect(this.Button3Pos.x - (this.Button1Size.x / 2), this.Button3Pos.y
                - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), "3"))
            {
                Menu1.levelgo = 3;
                Application.LoadLevel("preload");
            }
        }
        if (LoadStage.level4go == 1 || Test == flag)
        {
            if (GUI.Button(new Rect(this.Button4Pos.x - (this.Button1Size.x / 2), this.Button4Pos.y
                - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), "4"))
            {
                Menu1.levelgo = 4;
                Application.LoadLevel("preload");
            }
        }
        if (LoadStage.level5go == 1 || Test == flag)
        {
            if (GUI.Button(new Rect(this.Button5Pos.x - (this.Button1Size.x / 2), this.Button5Pos.y
                - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), "5"))
            {
                Menu1.levelgo = 5;
                Application.LoadLevel("preload");
            }
        }
        if (LoadStage.level6go == 1 || Test == flag)
        {
            if (GUI.Button(new Rect(this.Button6Pos.x - (this.Button1Size.x / 2), this.Button6Pos.y
                - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), "6"))
            {
                Menu1.levelgo = 6;
                Application.LoadLevel("preload");
            }
        }
        if (LoadStage.level7go == 1 || Test == flag)
        {
            if (GUI.Button(new Rect(this.Button7Pos.x - (this.Button1Size.x / 2), this.Button7Pos.y
                - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), "7"))
            {
                Menu1.levelgo = 7;
                Application.LoadLevel("preload");
            }
        }
        if (LoadStage.level8go == 1 || Test == flag)
        {
            if (GUI.Button(new Rect(this.Button8Pos.x - (this.Button1Size.x / 2), this.Button8Pos.y
                - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), "8"))
            {
                Menu1.levelgo = 8;
                Application.LoadLevel("preload");
            }
        }
        // The skin switch comes after the level buttons, so only the last button uses StartSkin2.
        GUI.skin = this.StartSkin2;
        // Sized by ButtonBaSize and labelled with an empty string, so its look comes wholly from
        // the skin.
        if (GUI.Button(new Rect(this.Button10Pos.x - (this.ButtonBaSize.x / 2), this.Button10Pos.y
            - (this.ButtonBaSize.y / 2), this.ButtonBaSize.x, this.ButtonBaSize.y), string.Empty))
        {
            Application.LoadLevel("ChooseMenu");
        }
    }

    public virtual void Main()
    {
    }
}
