/// <summary>
/// Shows the level-select page for levels 25 to 32 as a two-row, four-column grid, with a back
/// button below it, built with Unity's immediate-mode GUI. Awake derives a scale from the screen
/// size relative to an 800 by 480 layout. OnGUI applies that scale first and then draws each
/// unlocked button at fixed layout coordinates. A level counts as unlocked when its LoadStage flag
/// equals 1 or Test is on. A click records the level in the static Menu1.levelgo and loads
/// "preload", and the back button returns to "ChooseMenu".
/// </summary>
[System.Serializable]
public class CMenu4 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin StartSkin;
    public UnityEngine.Texture BackGround;
    public UnityEngine.GUISkin StartSkin2;
    public UnityEngine.Vector2 Button1Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    /// <summary>
    /// Common size of the eight level buttons. Their corners are fixed 100 units apart horizontally
    /// and 95 vertically, so sizes beyond those values make neighbouring buttons overlap.
    /// </summary>
    public UnityEngine.Vector2 Button1Size = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button2Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button3Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button4Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button5Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button6Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button7Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button8Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button9Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    /// <summary>
    /// Centre point used for the back button; the grid buttons ignore the position fields.
    /// </summary>
    public UnityEngine.Vector2 Button10Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button11Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button12Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button13Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button14Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button15Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button16Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button17Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button18Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button19Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button20Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button21Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button22Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button23Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button24Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button25Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button26Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button27Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button28Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button29Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button30Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button31Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button32Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button33Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button34Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button35Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button36Pos = new UnityEngine.Vector2(0.5f, 0.5f);

    /// <summary>
    /// Layout width and height that the fixed coordinates in OnGUI assume.
    /// </summary>
    float baseW = 800;
    float baseH = 480;
    /// <summary>
    /// Holds the screen-to-layout ratio; Awake writes it and OnGUI reads it without recomputing.
    /// </summary>
    UnityEngine.Vector2 scale;
    public UnityEngine.Vector2 Button37Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 ButtonNePos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 ButtonBaPos = new UnityEngine.Vector2(0.5f, 0.5f);
    /// <summary>
    /// Back button size, centred on Button10Pos when drawn.
    /// </summary>
    public UnityEngine.Vector2 ButtonBaSize = new UnityEngine.Vector2(0.5f, 0.5f);
    /// <summary>
    /// When true, every level button on this page is drawn without consulting LoadStage.
    /// </summary>
    public bool Test = false;
    public UnityEngine.GUISkin StartSkin3;
    bool Preload = false;
    public virtual void Awake()
    {
        // Example: a 2400 by 1440 screen gives (3, 3), so a rect 100 units wide becomes 300 pixels
        // wide.
        scale = new UnityEngine.Vector2(UnityScript.Lang.UnityBuiltins.parseFloat(UnityEngine.Screen.width) / baseW,
                                  UnityScript.Lang.UnityBuiltins.parseFloat(UnityEngine.Screen.height) / baseH);
    }
    public virtual void Start()
    {
    }
    public virtual void OnGUI()
    {
        // Holds true, so Test == testno is true exactly when Test is true.
        bool testno = true;
        UnityEngine.GUI.skin = StartSkin;
        // Must run before the buttons so their layout coordinates are scaled. With scale (3, 3),
        // the bottom-left button at (15, 200) starts at pixel (45, 600).
        UnityEngine.GUIUtility.ScaleAroundPivot(scale, UnityEngine.Vector2.zero);
        // First cell of the top row. A flag value other than 1 hides the button unless Test is on.
        if ((LoadStage.level25go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                    15,
                                    105,
                                    Button1Size.x,
                                    Button1Size.y),
                                    "25"))
            {
                // Written before leaving the scene, since static fields keep their values across
                // LoadLevel.
                Menu1.levelgo = 25;
                // Console marker, printed only for level 25.
                UnityEngine.MonoBehaviour.print("SETaaa");
                // Switches to the scene named "preload", which must be included in the build for
                // this to work.
                UnityEngine.Application.LoadLevel("preload");
            }
        // Level 26 sits one column right, at x 115.
        if ((LoadStage.level26go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                115,
                                105,
                                Button1Size.x,
                                Button1Size.y),
                                "26"))
            {
                Menu1.levelgo = 26;
                UnityEngine.Application.LoadLevel("preload");
            }
        if ((LoadStage.level27go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        215,
                                        105,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "27"))
            {
                Menu1.levelgo = 27;
                UnityEngine.Application.LoadLevel("preload");
            }
        // Top-right cell, at x 315.
        if ((LoadStage.level28go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        315,
                                        105,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "28"))
            {
                Menu1.levelgo = 28;
                UnityEngine.Application.LoadLevel("preload");
            }
        // The bottom row starts at y 200, 95 units below the top row.
        if ((LoadStage.level29go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        15,
                                        200,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "29"))
            {
                Menu1.levelgo = 29;
                UnityEngine.Application.LoadLevel("preload");
            }
        if ((LoadStage.level30go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        115,
                                        200,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "30"))
            {
                Menu1.levelgo = 30;
                UnityEngine.Application.LoadLevel("preload");
            }
        if ((LoadStage.level31go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        215,
                                        200,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "31"))
            {
                Menu1.levelgo = 31;
                UnityEngine.Application.LoadLevel("preload");
            }
        // Last cell of the grid, at (315, 200).
        if ((LoadStage.level32go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        315,
                                        200,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "32"))
            {
                Menu1.levelgo = 32;
                UnityEngine.Application.LoadLevel("preload");
            }
        // The skin change affects only the back button drawn next.
        UnityEngine.GUI.skin = StartSkin2;
        // Centred on Button10Pos, unlike the grid buttons. For example, a centre of (400, 440)
        // with size (120, 40) gives rect (340, 420, 120, 40). It has no unlock check and is drawn
        // on every call.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                          Button10Pos.x - ButtonBaSize.x / 2,
                                          Button10Pos.y - ButtonBaSize.y / 2,
                                          ButtonBaSize.x,
                                          ButtonBaSize.y),
                                          ""))
            UnityEngine.Application.LoadLevel("ChooseMenu");
    }
    public virtual void Main()
    {
    }
}
