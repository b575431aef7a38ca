/*
 * Plays the WWW animation at start, and plays LDEAD once when a MyCar-tagged collider first enters
 * its trigger; the a field blocks repeats.
 */
using System;
using UnityEngine;

[Serializable]
public class LINEMAN : MonoBehaviour
{
    public bool a;

    public LINEMAN()
    {
    }

    public virtual void Start()
    {
        this.animation.Play("WWW");
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "MyCar" && !this.a)
        {
            this.animation.Play("LDEAD");
            this.a = true;
        }
    }

    public virtual void Main()
    {
    }
}
