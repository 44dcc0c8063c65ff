/*
 * Advances to the next song on O key-up or a left click, while the player is on, and loads it
 * through MusikPlayer.laden.
 */
using System;
using UnityEngine;

[Serializable]
public class Nachster : MonoBehaviour
{
	public MusikPlayer MusikPlayer;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		// The bound Length - 1 stops at the last song: with 3 songs, SongNummer 2 doesn't advance,
		// so the index stays inside SongNames.
		if (Input.GetKeyUp(KeyCode.O) && MusikPlayer.playeron && (MusikPlayer.SongNummer < MusikPlayer.SongNames.Length - 1))
		{
			MusikPlayer.SongNummer++;
			StartCoroutine(MusikPlayer.laden());
			
			if (MusikPlayer.SongNummer > MusikPlayer.SongNames.Length - 1 )
			{
				MusikPlayer.SongNummer = 0;
				StartCoroutine(MusikPlayer.laden());
			}
		}
	}
	
	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButtonUp(0) && MusikPlayer.playeron && (MusikPlayer.SongNummer < MusikPlayer.SongNames.Length - 1))
		{
			MusikPlayer.SongNummer++;
			StartCoroutine(MusikPlayer.laden());
			
			if (MusikPlayer.SongNummer > MusikPlayer.SongNames.Length - 1)
			{
				MusikPlayer.SongNummer = 0;
				StartCoroutine(MusikPlayer.laden());
			}
		}
	}
}
