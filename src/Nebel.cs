/*
 * Fog machine: once NebelPower is on, a 20-second warmup sets ready. Holding N or the Startvol
 * button then runs the particles with a looping fog sound, and releasing plays the end sound
 * through stopp; Func's automatic run instead counts Timer.count down once per second while
 * emitting. Update also sets the display text from fogging, power, manual and timer state, and
 * later checks overwrite earlier ones in the same frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Nebel : MonoBehaviour
{
	public AudioClip nebel;
	public AudioClip nebelout;
	/// <summary>
	/// einmal is set when the fog loop starts and cleared by stopp, so the loop isn't restarted
	/// every frame; einmal2 marks that the end sound has already played for this run.
	/// </summary>
	public Boolean einmal=false;
	public Boolean einmal2=false;
	public GameObject text;
	
	[NonSerialized]
	public static Boolean onetime=false;
	[NonSerialized]
	public static Boolean ready=false;
	
	public GameObject display;
	public Material AN;
	public Material AUS;
	
	public Boolean fogging=false;
	
	public Boolean auto = false;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if ((Input.GetKey(KeyCode.N) && ready && !auto) || (Startvol.start && ready && !auto))
		{
			particleSystem.Play();
			fogging = true;
		}
		else
		{
			particleSystem.Stop();
			fogging = false;
		}
		
		if ((Input.GetKeyDown(KeyCode.N) && ready & !einmal && !auto) || (Startvol.start && ready && !einmal && !auto))
		{
			einmal=true;
			einmal2=false;
			audio.clip = nebel;
			audio.loop = true;
			audio.Play();
		}
		
		if (Input.GetKeyUp(KeyCode.N) && ready && !einmal2 && !auto)
		{
			einmal2=true;
			stopp();
		}
		
		// onetime keeps warmup from being started again every frame while power stays on; it is
		// cleared when power goes off.
		if (NebelPower.power && !onetime)
		{
			onetime=true;
			StartCoroutine("warmup");
		}

		if (fogging) ((TextMesh)text.GetComponent("TextMesh")).text = "Running\nVolume 100%";
			else if (!fogging && ready && !Timer.timer) ((TextMesh)text.GetComponent("TextMesh")).text = "Ready\n  To Fog";
		
		if (!ready && NebelPower.power) ((TextMesh)text.GetComponent("TextMesh")).text = "Warming\n    UP";
		
		if (ready && Manual.manual) ((TextMesh)text.GetComponent("TextMesh")).text = "Manual\n   100%";
			
		if (ready && Timer.timer) ((TextMesh)text.GetComponent("TextMesh")).text = "Count in sec\n" + Timer.count;
		
		// Power off stops a pending warmup by name, which works because it was started by name,
		// and clears ready, so the full 20 seconds must pass again.
		if (!NebelPower.power)
		{
			onetime=false;
			StopCoroutine("warmup");
			display.renderer.material = AUS;
			ready=false;
			((TextMesh)text.GetComponent("TextMesh")).text = String.Empty;
		}
	}
	
	public virtual void stopp()
	{
		audio.loop = false;
		audio.clip = nebelout;
		audio.Play();
		einmal=false;
	}
	
	public virtual System.Collections.IEnumerator warmup()
	{
		display.renderer.material = AN;
		yield return new WaitForSeconds(20);
		ready=true;
	}
	
	public virtual System.Collections.IEnumerator automatic()
	{
		auto=true;
		audio.clip = nebel;
		audio.loop = true;
		audio.Play();
		
		StartCoroutine(schleife());
		
		// Example: with count 12 the loop waits 12 one-second steps, lowering count to 0, before
		// stopp plays the end sound.
		while (Timer.count>0)
		{
			Timer.count-=1;
			yield return new WaitForSeconds(1);
		}
		
		stopp();
		auto = false;
	}
	public virtual System.Collections.IEnumerator schleife()
	{
		while (Timer.count>0)
		{
			particleSystem.Play();
			yield return new WaitForSeconds(Time.deltaTime);
		}
		particleSystem.Stop();
	}
}
