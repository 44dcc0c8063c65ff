/*
 * Goes back one song on L key-up or a left click, while the player is on, and reloads through
 * MusikPlayer.laden; at song 0 the check SongNummer > 0 fails and nothing happens.
 */
using System;
using UnityEngine;

[Serializable]
public class Vorheriger : MonoBehaviour
{
	public MusikPlayer MusikPlayer;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyUp(KeyCode.L) && MusikPlayer.playeron && (MusikPlayer.SongNummer > 0))
		{
			MusikPlayer.SongNummer--;
			StartCoroutine(MusikPlayer.laden());
			
			if (MusikPlayer.SongNummer < 0)
			{
				MusikPlayer.SongNummer = 0;
				StartCoroutine(MusikPlayer.laden());
			}
		}
	}
	
	public virtual void OnMouseOver()
	{
		
		if (Input.GetMouseButtonUp(0) && MusikPlayer.playeron && (MusikPlayer.SongNummer > 0))
		{
			MusikPlayer.SongNummer--;
			StartCoroutine(MusikPlayer.laden());
			
			if (MusikPlayer.SongNummer < 0)
			{
				MusikPlayer.SongNummer = 0;
				StartCoroutine(MusikPlayer.laden());
			}
		}
	}
}
