/*
 * While the player is on, a left click loads and plays the current song when nothing is playing
 * and paused is set; a right click pauses playing audio and sets paused.
 */
using System;
using UnityEngine;

[Serializable]
public class Play : MonoBehaviour
{
	public GameObject musicobject;
	public MusikPlayer MusikPlayer;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseOver()
	{

		if (Input.GetMouseButtonUp(0) && MusikPlayer.playeron && (!musicobject.audio.isPlaying) && MusikPlayer.paused)
		{
			StartCoroutine(MusikPlayer.laden());
			MusikPlayer.paused = false;
		}
		
		if (Input.GetMouseButtonUp(1) && MusikPlayer.playeron && musicobject.audio.isPlaying)
		{
			musicobject.audio.Pause();
			MusikPlayer.paused = true;
		}
	}
}
