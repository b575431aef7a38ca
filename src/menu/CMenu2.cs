/// <summary>
/// Draws a page of level-select buttons for levels 9 to 16, plus a back button, using Unity's
/// immediate-mode GUI. Awake turns the screen size into a scale factor against an 800 by 480
/// layout, and OnGUI applies that scale so every rect is given in layout units. A level button is
/// shown only when its LoadStage flag equals 1 or the Test switch is on. Clicking one stores the
/// level number in the static Menu1.levelgo and then loads the "preload" scene. The back button
/// loads "ChooseMenu".
/// </summary>
[System.Serializable]
public class CMenu2 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin StartSkin;
    public UnityEngine.Texture BackGround;
    public UnityEngine.GUISkin StartSkin2;
    public UnityEngine.Vector2 Button1Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    /// <summary>
    /// Width and height shared by every level button. Each rect is centred on its position field by
    /// subtracting half of this size. The 0.5 initialisers give a half-unit button, so usable sizes
    /// come from values saved on the component in the Inspector, which replace these defaults.
    /// </summary>
    public UnityEngine.Vector2 Button1Size = new UnityEngine.Vector2(0.5f, 0.5f);
    /// <summary>
    /// Centres of the level buttons in 800 by 480 units. Button2Pos holds level 9, and each
    /// following field holds the next level, up to Button9Pos for level 16. Button10Pos places the
    /// back button.
    /// </summary>
    public UnityEngine.Vector2 Button2Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button3Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button4Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button5Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button6Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button7Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button8Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 Button9Pos = new UnityEngine.Vector2(0.5f, 0.5f);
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
    /// Reference resolution the layout is authored in; Awake divides the real screen size by these
    /// values.
    /// </summary>
    float baseW = 800;
    float baseH = 480;
    /// <summary>
    /// Ratio of the real screen to the layout size. It is set once in Awake and reused on every
    /// OnGUI call.
    /// </summary>
    UnityEngine.Vector2 scale;
    public UnityEngine.Vector2 Button37Pos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 ButtonNePos = new UnityEngine.Vector2(0.5f, 0.5f);
    public UnityEngine.Vector2 ButtonBaPos = new UnityEngine.Vector2(0.5f, 0.5f);
    /// <summary>
    /// Size of the back button, which OnGUI centres on Button10Pos.
    /// </summary>
    public UnityEngine.Vector2 ButtonBaSize = new UnityEngine.Vector2(0.5f, 0.5f);
    /// <summary>
    /// When true, OnGUI skips the unlock checks and draws all eight level buttons.
    /// </summary>
    public bool Test = false;
    public UnityEngine.GUISkin StartSkin3;
    bool Preload = false;
    public virtual void Awake()
    {
        // Example: a 1600 by 960 screen gives (2, 2), while 1920 by 1080 gives (2.4, 2.25), so the
        // layout stretches unevenly whenever the aspect ratio is not 5:3. Awake runs before any
        // OnGUI call, so scale is ready when it is first used.
        scale = new UnityEngine.Vector2(UnityScript.Lang.UnityBuiltins.parseFloat(UnityEngine.Screen.width) / baseW,
                                  UnityScript.Lang.UnityBuiltins.parseFloat(UnityEngine.Screen.height) / baseH);
    }
    public virtual void Start()
    {
    }
    public virtual void OnGUI()
    {
        // Always true, so comparing Test with it just asks whether Test is set.
        bool testno = true;
        // StartSkin styles the level buttons; it is replaced by StartSkin2 just before the back
        // button.
        UnityEngine.GUI.skin = StartSkin;
        // Scales the GUI matrix about the top-left corner, so the layout-unit rects below land in
        // proportion on the real screen. With scale (2, 2), a button centred at (100, 150) with
        // size (80, 80) has rect (60, 110, 80, 80) and covers pixels (120, 220) to (280, 380).
        // This call must come before the buttons, because each GUI call uses the matrix that is
        // current when it runs.
        UnityEngine.GUIUtility.ScaleAroundPivot(scale, UnityEngine.Vector2.zero);
        // If the flag is not 1 and Test is off, GUI.Button is never called, so the button is
        // neither drawn nor clickable.
        if ((LoadStage.level9go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                    Button2Pos.x - Button1Size.x / 2,
                                    Button2Pos.y - Button1Size.y / 2,
                                    Button1Size.x,
                                    Button1Size.y),
                                    "9"))
            {
                // The level number is written before the scene change. Static fields keep their
                // values across LoadLevel, so code running in the next scene can read the choice.
                Menu1.levelgo = 9;
                // Writes a marker to the console; only the level 9 button does this.
                UnityEngine.MonoBehaviour.print("SETaaa");
                // Loads a scene by name, so "preload" must be in the build's scene list for the
                // load to succeed.
                UnityEngine.Application.LoadLevel("preload");
            }
        // Same pattern as level 9, centred on Button3Pos, without the log line.
        if ((LoadStage.level10go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                Button3Pos.x - Button1Size.x / 2,
                                Button3Pos.y - Button1Size.y / 2,
                                Button1Size.x,
                                Button1Size.y),
                                "10"))
            {
                Menu1.levelgo = 10;
                UnityEngine.Application.LoadLevel("preload");
            }
        if ((LoadStage.level11go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        Button4Pos.x - Button1Size.x / 2,
                                        Button4Pos.y - Button1Size.y / 2,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "11"))
            {
                Menu1.levelgo = 11;
                UnityEngine.Application.LoadLevel("preload");
            }
        if ((LoadStage.level12go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        Button5Pos.x - Button1Size.x / 2,
                                        Button5Pos.y - Button1Size.y / 2,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "12"))
            {
                Menu1.levelgo = 12;
                UnityEngine.Application.LoadLevel("preload");
            }
        if ((LoadStage.level13go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        Button6Pos.x - Button1Size.x / 2,
                                        Button6Pos.y - Button1Size.y / 2,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "13"))
            {
                Menu1.levelgo = 13;
                UnityEngine.Application.LoadLevel("preload");
            }
        if ((LoadStage.level14go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        Button7Pos.x - Button1Size.x / 2,
                                        Button7Pos.y - Button1Size.y / 2,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "14"))
            {
                Menu1.levelgo = 14;
                UnityEngine.Application.LoadLevel("preload");
            }
        if ((LoadStage.level15go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        Button8Pos.x - Button1Size.x / 2,
                                        Button8Pos.y - Button1Size.y / 2,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "15"))
            {
                Menu1.levelgo = 15;
                UnityEngine.Application.LoadLevel("preload");
            }
        // Last level on this page; its centre comes from Button9Pos.
        if ((LoadStage.level16go == 1) || (Test == testno))
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(
                                        Button9Pos.x - Button1Size.x / 2,
                                        Button9Pos.y - Button1Size.y / 2,
                                        Button1Size.x,
                                        Button1Size.y),
                                        "16"))
            {
                Menu1.levelgo = 16;
                UnityEngine.Application.LoadLevel("preload");
            }
        // From here on, only the back button is drawn, and it uses StartSkin2; the scale set above
        // still applies.
        UnityEngine.GUI.skin = StartSkin2;
        // The empty label leaves the button's appearance to StartSkin2. There is no unlock check,
        // so it is drawn on every call. Example: Button10Pos (60, 440) with ButtonBaSize (80, 60)
        // gives rect (20, 410, 80, 60).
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
