/*
 * Draws a time bar that fills from 0 to 1 over TimeOk seconds once GameStart.StartCanGo2 is set.
 * It holds still during pause, win or crash, and raises the static TimeOver flag when the bar runs
 * past full with no win or crash.
 */
using System;
using UnityEngine;

[Serializable]
public class Hbar : MonoBehaviour
{
    public float progress;
    public float Look;
    public float Times;
    public float TimeOk;
    public Vector2 pos;
    public Vector2 size;
    public Texture2D progressBarEmpty;
    public Texture2D progressBarFull;
    public Texture2D progressBarEmpty2;
    private float baseW;
    private float baseH;
    private Vector2 scale;
    public bool test;
    [NonSerialized]
    public static bool TimeOver;
    [NonSerialized]
    public static int FaceC;

    public Hbar()
    {
        this.pos = new Vector2(20f, 40f);
        this.size = new Vector2(60f, 20f);
        this.baseW = 800f;
        this.baseH = 480f;
    }

    static Hbar()
    {
    }

    public virtual void Start()
    {
        TimeOver = false;
        // Fill rate per second: TimeOk 20 gives 0.05, so progress reaches 1 after 20 seconds; a
        // TimeOk of 0 makes the rate infinite.
        this.Times = 1f / this.TimeOk;
    }

    public virtual void Awake()
    {
        this.scale = new Vector2((float)Screen.width / this.baseW, (float)Screen.height / this.baseH);
    }

    public virtual void OnGUI()
    {
        GUIUtility.ScaleAroundPivot(this.scale, Vector2.zero);
        // The background swaps at half time, and at exactly 0.5 neither background is drawn; the
        // negative widths draw the bar leftward from pos.
        if (this.progress < 0.5)
        {
            GUI.DrawTexture(new Rect(this.pos.x, this.pos.y, -this.size.x, this.size.y),
                this.progressBarEmpty);
        }
        if (this.progress > 0.5)
        {
            GUI.DrawTexture(new Rect(this.pos.x, this.pos.y, -this.size.x, this.size.y),
                this.progressBarEmpty2);
        }
        GUI.DrawTexture(new Rect(this.pos.x, this.pos.y, -this.size.x * Mathf.Clamp01(this.progress),
            this.size.y), this.progressBarFull);
    }

    public virtual void Update()
    {
        bool flag = true;
        if (!An.Win)
        {
            // Elapsed seconds: progress 0.5 with Times 0.05 gives Look 10.
            this.Look = this.progress / this.Times;
        }
        if (!(this.progress >= 1f || (Crack.CrackOver || (An.Win || (GameButton.PauseOk
            || GameStart.StartCanGo2 != flag)))))
        {
            this.progress += Time.deltaTime * this.Times;
        }
        // progress can pass 1 by up to one frame's step; Clamp01 in OnGUI keeps the drawn fill
        // within the bar.
        if (!An.Win && !Crack.CrackOver && !(this.progress <= 1f))
        {
            TimeOver = true;
        }
    }

    public virtual void Main()
    {
    }
}
