/*
 * Like J5 but bound to F6: plays jingle on source's AudioSource, showing AN while it plays and AUS
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public partial class J6 : MonoBehaviour {

	public AudioClip jingle;
	public GameObject  source;
	
	public Material AN	;
	public Material AUS ;

	public  void  Start (){
		
	}

	public  void  Update (){
		
		if(Input.GetKeyUp(KeyCode.F6))  	laden ();
		
		
		
		
		if(source.audio.clip==jingle && source.audio.isPlaying)	
					renderer.material=AN;
		
		else		renderer.material=AUS;								
		
	}

	public void  OnMouseOver (){
		// True only in the frame the left button is released over this object.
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
