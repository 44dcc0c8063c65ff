/*
 * Holds the song list and the player state that the button scripts read and change; playeron,
 * paused and SongNummer are static, so every script sees the same values. Update writes the
 * numbered title to a TextMesh each frame and, while the player is off, stops audio and resets to
 * song 0; laden streams the current file into the audio source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[Serializable]
public class MusikPlayer : MonoBehaviour
{
	public String[] SongNames;
	
	[NonSerialized]
	public static int SongNummer;
	public GameObject titel;
	public String ttitel;
	
	[NonSerialized]
	public static bool playeron;
	[NonSerialized]
	public static Boolean paused=true;
	
	/// <summary>
	/// The song list is every .ogg file in the Music folder; if there are none, Update shows no
	/// title.
	/// </summary>
	public virtual void Start()
	{
		SongNames = Directory.GetFiles(Application.dataPath + "/Music/", "*.ogg");
	}
	
	public virtual void Update()
	{
		if (playeron && SongNames.Length > 0)
		{
			// Example: SongNummer 2 with Music/Intro.ogg gives "3. Intro", which is cut to 20
			// characters if longer.
			ttitel = (SongNummer+1)+". " + Path.GetFileNameWithoutExtension(SongNames[SongNummer]);
			
			if (ttitel.Length > 20) ttitel = ttitel.Substring(0, 20);
		}
		else
		{
			ttitel = String.Empty;
		}
		
		((TextMesh)titel.GetComponent(typeof(TextMesh))).text = ttitel;
		
		if (!playeron)
		{
			audio.Stop();
			paused=true;
			SongNummer=0;
		}
	}
	
	public virtual System.Collections.IEnumerator laden()
	{
        WWW www = new WWW("file://" + SongNames[SongNummer]);
        yield return www;
        audio.clip = www.GetAudioClip(true, true, AudioType.OGGVORBIS);
        audio.Play();
	}
}
