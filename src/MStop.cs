/*
 * While the player is on, a left click stops the music object's audio and sets paused, which Play
 * needs before it will load the song again.
 */
using System;
using UnityEngine;

[Serializable]
public class MStop : MonoBehaviour
{
	public GameObject musicobject;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseOver()
	{
		
		if (Input.GetMouseButtonUp(0) && MusikPlayer.playeron)
		{
			musicobject.audio.Stop();
			MusikPlayer.paused = true;
		}
	}
}
