/*
 * Each frame, pushes the local system hour, minute and second into the sibling "Clock" component
 * so it shows real time.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AktuelleUhrzeit : MonoBehaviour
{
    public AktuelleUhrzeit()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        DateTime now = DateTime.Now;
        Component clock = GetComponent("Clock");
        // Clock speed is set back to 1 every frame, together with the time fields.
        RuntimeServices.SetProperty(clock, "clockSpeed", 1);
        RuntimeServices.SetProperty(clock, "hour", now.Hour);
        RuntimeServices.SetProperty(clock, "minutes", now.Minute);
        RuntimeServices.SetProperty(clock, "seconds", now.Second);
    }
}
