/*
 * Controls a hurt character that plays a death animation when a MyCar-tagged collider enters its
 * trigger, or is picked up when ApplyDamageB(true) arrives while An.Take is set. A pickup parents
 * it to closest, turns G on and YE off, and sets the static CanUp. CanUp is shared by every
 * instance, so it blocks further pickups and death animations for all of them.
 */
using System;
using UnityEngine;

[Serializable]
public class HurtMan : MonoBehaviour
{
    [NonSerialized]
    public static bool BIn;
    public bool a;
    public GameObject YE;
    public GameObject G;
    [NonSerialized]
    public static bool CanUp;
    public GameObject closest;

    public HurtMan()
    {
    }

    public virtual void Start()
    {
        this.animation.Play("Hurt");
        CanUp = false;
    }

    public virtual void Update()
    {
    }

    public virtual void ApplyDamageB(bool B)
    {
        bool flag = true;
        if (B == flag && !CanUp && An.Take == flag)
        {
            this.FindClosestBody();
            this.G.SetActiveRecursively(true);
            this.YE.SetActiveRecursively(false);
            CanUp = true;
        }
    }

    public virtual void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "MyCar" && !this.a && !CanUp)
        {
            this.animation.Play("LDEAD");
            this.a = true;
        }
    }

    /// <summary>
    /// Needs closest to be assigned; the method always returns null.
    /// </summary>
    public virtual GameObject FindClosestBody()
    {
        this.animation.Play("TakeAu");
        this.gameObject.transform.parent = this.closest.transform;
        this.transform.position = this.closest.transform.position;
        this.transform.rotation = this.closest.transform.rotation;
        return null;
    }

    public virtual void Main()
    {
    }
}
