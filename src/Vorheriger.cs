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
		Boolean play = true;
		// The guard stops at the first song, so the clamp to 0 below is never reached.
		if (Input.GetKeyUp(KeyCode.L) && (MusikPlayer.playeron == play) && (MusikPlayer.SongNummer > 0))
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
		Boolean play = true;
		
		if (Input.GetMouseButtonUp(0) && (MusikPlayer.playeron == play) && (MusikPlayer.SongNummer > 0))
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
