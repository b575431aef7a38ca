/*
 * Shows the Coun object while all four static park flags are true and ParkCoundown.CoundownOk is
 * at most 4, and hides it otherwise. It zeroes CoundownOk as soon as any flag drops, so the count
 * restarts.
 */
using System;
using UnityEngine;

[Serializable]
public class GoCoundown : MonoBehaviour
{
    public GameObject Coun;

    public GoCoundown()
    {
    }

    public virtual void Start()
    {
        ParkCoundown.CoundownOk = 0;
        ParkCoundown.CoundownOk2 = 0;
    }

    public virtual void Update()
    {
        bool flag = true;
        if ((ParkLd.LdOK == flag && ParkRd.RdOK == flag && ParkRup.RUpOK == flag)
            && ParkLup.LUpOK == flag && !(ParkCoundown.CoundownOk > 4))
        {
            this.Coun.active = true;
        }
        else
        {
            this.Coun.active = false;
        }
        if (!(ParkLd.LdOK && ParkRd.RdOK && ParkRup.RUpOK && ParkLup.LUpOK))
        {
            ParkCoundown.CoundownOk = 0;
        }
    }

    public virtual void Main()
    {
    }
}
