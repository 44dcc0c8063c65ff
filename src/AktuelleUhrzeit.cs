using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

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
        int hours = now.Hour;
        int minutes = now.Minute;
        int secondes = now.Second;
        // The clock is found by type name, and its properties are set by name at run time, so a
        // renamed member fails only then.
        Component clock = GetComponent("Clock");
        // Everything is written again each frame, so the display follows the system clock and does
        // not drift.
        RuntimeServices.SetProperty(clock, "clockSpeed", 1);
        RuntimeServices.SetProperty(clock, "hour", hours);
        RuntimeServices.SetProperty(clock, "minutes", minutes);
        RuntimeServices.SetProperty(clock, "seconds", secondes);
    }
}
