/*
 * Runs a pre-level countdown, then sets the static StartCanGo2 flag, which Hbar waits on before
 * its timer moves. Update starts the getReady coroutine on the first frame, because InO starts
 * false, and again whenever another script sets the static GameCanGo. getReady waits one second,
 * then shows countdown3 with a sound. A second later it shows countdown2, and after a third second
 * it sets StartCanGo2 and hides the image.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameStart : MonoBehaviour
{
    public Texture2D countdown3;
    public Texture2D countdown2;
    public Vector2 pos;
    public Vector2 size;
    public Texture2D progressBarEmpty;
    public Vector2 Button1Pos;
    public Vector2 Button1Size;
    private Texture2D countdown;
    private bool showCountdown;
    [NonSerialized]
    public static bool StartCanGo2;
    public AudioClip CollectSound;
    private float baseW;
    private float baseH;
    private Vector3 scale;
    public bool InFoOk;
    public bool InO;
    [NonSerialized]
    public static bool GameCanGo;

    public GameStart()
    {
        this.pos = new Vector2(20f, 40f);
        this.size = new Vector2(60f, 20f);
        this.Button1Pos = new Vector2(0.5f, 0.5f);
        this.Button1Size = new Vector2(0.5f, 0.5f);
        this.baseW = 800f;
        this.baseH = 480f;
    }

    static GameStart()
    {
    }

    public virtual void Awake()
    {
        this.scale = new Vector3((float)Screen.width / this.baseW, (float)Screen.height / this.baseH, 1f);
    }

    public virtual void Start()
    {
        StartCanGo2 = false;
        GameCanGo = false;
    }

    public virtual void Update()
    {
        bool flag = true;
        // Clearing GameCanGo and setting InO in the same step keeps the coroutine from starting
        // again on the next frame.
        if (!this.InO || GameCanGo == flag)
        {
            GameCanGo = false;
            this.InO = true;
            StartCoroutine(this.getReady());
        }
    }

    public virtual IEnumerator getReady()
    {
        yield return new WaitForSeconds(1f);
        this.showCountdown = true;
        // Needs an AudioSource on this object, since the legacy audio shortcut plays the sound.
        this.audio.PlayOneShot(this.CollectSound);
        this.countdown = this.countdown3;
        yield return new WaitForSeconds(1f);
        this.countdown = this.countdown2;
        yield return new WaitForSeconds(1f);
        StartCanGo2 = true;
        this.showCountdown = false;
    }

    public virtual void OnGUI()
    {
        // Unlike the other menus, this sets GUI.matrix directly; z is 1, so only x and y are
        // scaled.
        GUI.matrix = Matrix4x4.Scale(this.scale);
        if (this.showCountdown)
        {
            GUI.DrawTexture(new Rect(this.Button1Pos.x - (this.Button1Size.x / 2), this.Button1Pos.y
                - (this.Button1Size.y / 2), this.Button1Size.x, this.Button1Size.y), this.countdown);
        }
    }

    public virtual void Main()
    {
    }
}
