/*
 * Like J5 but bound to F7: plays jingle on source's AudioSource, showing AN while it plays and AUS
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public partial class J7 : MonoBehaviour {

	public AudioClip jingle;
	public GameObject  source;
	
	public Material AN	;
	public Material AUS ;

	public  void  Start (){
		
	}

	public  void  Update (){
		
		if(Input.GetKeyUp(KeyCode.F7))  	laden ();
		
		
		
		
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
		
		// Play restarts the clip from its beginning even if it was already playing.
		source.audio.Play();
	}
}
