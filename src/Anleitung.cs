/*
 * Fades a GUI element in while a named button is held and out when it is released, but only after
 * initialDelay has counted down. Update picks the direction each frame, and fade sets alpha from
 * the share of fadeDuration left in timeLeft. timeLeft is reset once alpha reaches 0.5 going in or
 * 0 going out.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Anleitung : MonoBehaviour
{
    public string buttonName;
    public float fadeDuration;
    public float initialDelay;

    /// <summary>
    /// Countdown within one fade pass. It is reset to fadeDuration whenever alpha has reached its
    /// bound.
    /// </summary>
    private float timeLeft;

    public Anleitung()
    {
        buttonName = "Jump";
        fadeDuration = 0.5f;
        initialDelay = 5;
        timeLeft = 0.5f;
    }

    public virtual void Awake()
    {
        timeLeft = fadeDuration;
    }

    public virtual void Update()
    {
        // Until the delay has run out, input is ignored and alpha is left unchanged.
        if (!(initialDelay <= 0))
            initialDelay -= Time.deltaTime;
        else
            if (Input.GetButton(buttonName))
            fade(true);
        else
            fade(false);
    }

    public virtual void fade(bool direction)
    {
        object ratio = null;
        if (direction) {
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(guiElement, "color"), "a"), 0.5f))) {
                timeLeft -= Time.deltaTime;
                ratio = timeLeft / fadeDuration;
                // Fading in, for example: with fadeDuration 0.5 and timeLeft 0.25, ratio is 0.5,
                // so alpha becomes 0.5 - 0.25 = 0.25.
                var alpha = (RuntimeServices.InvokeBinaryOperator("op_Subtraction", 0.5f, RuntimeServices.InvokeBinaryOperator("op_Division", ratio, 2)));
                var color = UnityRuntimeServices.GetProperty(guiElement, "color");
                RuntimeServices.SetProperty(color, "a", alpha);
                // color is a value type, so the changed copy has to be written back to guiElement
                // or the new alpha is lost.
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] {new UnityRuntimeServices.MemberValueTypeChange(guiElement, "color", color)});
            } else
                timeLeft = fadeDuration;
        } else {
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(guiElement, "color"), "a"), 0))) {
                timeLeft -= Time.deltaTime;
                ratio = timeLeft / fadeDuration;
                // Fading out: alpha is ratio/2, so it falls from 0.5 toward 0 as timeLeft shrinks.
                var alpha = RuntimeServices.InvokeBinaryOperator("op_Division", ratio, 2);
                var color = UnityRuntimeServices.GetProperty(guiElement, "color");
                RuntimeServices.SetProperty(color, "a", alpha);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] {new UnityRuntimeServices.MemberValueTypeChange(guiElement, "color", color)});
            } else
                timeLeft = fadeDuration;
        }
    }
}
