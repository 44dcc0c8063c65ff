/*
 * Push-to-talk microphone: holding M, or holding the left button on the object, mutes the music,
 * moves the object down and records into the mic object's audio, and releasing undoes all three.
 * Only the M key path sets and clears the static micr flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Mikro : MonoBehaviour
{
	public object mikroname;
	public GameObject mic;
	public GameObject music;
	public GameObject jingle;
	
	[NonSerialized]
	public static bool micr=false;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.M))
		{
			micr = true;
	        music.audio.mute = true;
	        Vector3 pos = transform.localPosition;
	        pos.y = -0.5568963f;
	        transform.localPosition = pos;
			StartCoroutine(micstart());
		}
		if (Input.GetKeyUp(KeyCode.M))
		{
			micr = false;
	        music.audio.mute = false;
	        Vector3 pos = transform.localPosition;
	        pos.y = 0;
	        transform.localPosition = pos;
			micend();
		}
	}
	
	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButtonDown(0))
		{
	        music.audio.mute = true;
	        Vector3 pos = transform.localPosition;
	        pos.y = -0.5568963f;
	        transform.localPosition = pos;
			StartCoroutine(micstart());
		}
		if (Input.GetMouseButtonUp(0))
		{
	        music.audio.mute = false;
	        Vector3 pos = transform.localPosition;
	        pos.y = 0;
	        transform.localPosition = pos;
			micend();
		}
	}
	
	public virtual System.Collections.IEnumerator micstart()
	{
	    // Microphone.Start records into a looping 20-second clip at 22050 Hz; the 0.075 s wait
	    // lets some samples be recorded before Play starts reading that clip.
	    mic.audio.clip = Microphone.Start("Built-in Microphone",true,20,22050);
	    yield return new WaitForSeconds(0.075f);
	    mic.audio.Play();
	}
	
	public virtual void micend()
	{
	    // Recording is ended by device name, so this must match the name passed to
	    // Microphone.Start in micstart.
	    Microphone.End("Built-in Microphone");
	}
}
