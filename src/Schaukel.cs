/*
 * Drives a swing on a hinge joint: each physics step sets both joint limits to the same angle,
 * which holds the joint at a position moving between PendelSpeed and its negative. The angle is a
 * SmoothStep of a PingPong over time, and the amplitude PendelSpeed drifts toward the static
 * winkel. The limit near the swing's ends selects one of five sound clips, and engine plays it at
 * the turning points.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Schaukel : MonoBehaviour
{
	public float PendelLerp;
	public object PendelWinkel;
	
	[NonSerialized]
	public static float PendelSpeed;
	[NonSerialized]
	public static float winkel;
	
	public GameObject sound;
	public AudioClip stufe020;
	public AudioClip stufe2050;
	public AudioClip stufe5080;
	public AudioClip stufe80100;
	public AudioClip stufe100120;
	
	[NonSerialized]
	public static float maxcurrentlimit;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void FixedUpdate()
	{
        // The limit is sampled only near the ends of a swing, with the lerp above 0.98 or below
        // 0.02, where it is close to the full amplitude.
        if (PendelLerp> 0.98f || PendelLerp < 0.02f)
        maxcurrentlimit= hingeJoint.limits.max;
        if (maxcurrentlimit < 20 && maxcurrentlimit > -20)
        sound.audio.clip = stufe020;
        if (maxcurrentlimit > 20 && maxcurrentlimit < 50 && maxcurrentlimit > -50)
        sound.audio.clip = stufe2050;
        if (maxcurrentlimit > 50 && maxcurrentlimit < 80 && maxcurrentlimit > -80)
        sound.audio.clip = stufe5080;
        if (maxcurrentlimit > 80 && maxcurrentlimit < 100 && maxcurrentlimit > -100)
        sound.audio.clip = stufe80100;
        if (maxcurrentlimit > 100 || maxcurrentlimit < -100)
        sound.audio.clip = stufe100120;
     
        engine();
        StartCoroutine(Schwingen());
		// At 0.18 per second the value takes about 5.6 seconds to go from 0 to 1.
		PendelLerp = Mathf.PingPong(0.18f * Time.time, 1);   
		// Example: PendelSpeed 30 and PendelLerp 0.25 give SmoothStep 20.625, which is negated to
		// -20.625.
		PendelWinkel = Mathf.SmoothStep((PendelSpeed), (PendelSpeed) * -1, PendelLerp) * -1;
		JointLimits limits = hingeJoint.limits;
		limits.min = (float)PendelWinkel;
		hingeJoint.limits = limits;
		limits = hingeJoint.limits;
		limits.max = (float)PendelWinkel;
		hingeJoint.limits = limits;
	}
	
	public virtual System.Collections.IEnumerator Schwingen()
	{
		while (winkel > PendelSpeed)
		{
			// Each step waits one second; the amplitude rises by 0.004 and falls by 0.001 per
			// step.
			PendelSpeed += 0.004f;
			yield return new WaitForSeconds(1);
		}
		while (winkel  < PendelSpeed)
		{
			PendelSpeed -= 0.001f;
			yield return new WaitForSeconds(1);
		}
	}
	
	public virtual void engine()
	{
		if ((!sound.audio.isPlaying && PendelLerp > 0.98f && hingeJoint.limits.max > 5) || (!sound.audio.isPlaying && PendelLerp < 0.02f && hingeJoint.limits.max < -5))
		{
			sound.audio.Play();
		}
	}
}
