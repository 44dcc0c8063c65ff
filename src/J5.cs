/*
 * Starts the jingle on source's AudioSource on F5 or a left click, and shows material AN while it
 * plays.
 */
using UnityEngine;

[System.Serializable]
public partial class J5 : MonoBehaviour {

	public AudioClip jingle;
	public GameObject  source;
	public GameObject  music;
	
	public Material AN	;
	public Material AUS ;
	

	public  void  Start (){
	
	}

	public  void  Update (){
		
		if(Input.GetKeyUp(KeyCode.F5))  	laden ();
		
		
		
		
		// Rechecked every frame, so AUS returns once playback ends or the clip is replaced.
		if(source.audio.clip==jingle && source.audio.isPlaying)	
					renderer.material=AN;
		
		else		renderer.material=AUS;								
		
	}

	public void  OnMouseOver (){
		if (Input.GetMouseButtonUp (0))  
		 {
			laden();
					}
	}

	public virtual void  laden (){
		source.audio.clip = jingle;
		
		source.audio.Play();
	}
}
