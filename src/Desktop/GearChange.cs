/*
 * Toggles the static ChangeOk flag each time the CButton GUI texture is touched, but only while
 * An.GetCar is true. The cantouch field acts as a debounce: after a toggle, touches are ignored
 * until any touch ends.
 */
using System;
using UnityEngine;

[Serializable]
public class GearChange : MonoBehaviour
{
    public GUITexture CButton;
    [NonSerialized]
    public static bool ChangeOk;
    public bool cantouch;

    public GearChange()
    {
    }

    public virtual void Start()
    {
        ChangeOk = false;
    }

    public virtual void Update()
    {
        bool flag = true;
        if (An.GetCar == flag)
        {
            int touchCount = Input.touchCount;
            if (touchCount > 0)
            {
                for (int i = 0; i < touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    if (this.CButton.HitTest(touch.position))
                    {
                        // Order matters here. From ChangeOk false and cantouch false, this branch
                        // sets both true. The second branch then sees cantouch true and does not
                        // undo the toggle in the same frame.
                        if (!(ChangeOk || this.cantouch))
                        {
                            ChangeOk = true;
                            this.cantouch = true;
                        }
                        if (ChangeOk == flag && !this.cantouch)
                        {
                            ChangeOk = false;
                            this.cantouch = true;
                        }
                    }
                    if (touch.phase == TouchPhase.Ended)
                    {
                        this.cantouch = false;
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
