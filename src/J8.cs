/*
 * Like J5 but bound to F8: plays jingle on source's AudioSource, showing AN while it plays and AUS
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public partial class J8 : MonoBehaviour {

	public AudioClip jingle;
	public GameObject  source;
	
	public Material AN	;
	public Material AUS ;

	public  void  Start (){
	
	}

	public  void  Update (){
		
		if(Input.GetKeyUp(KeyCode.F8))  	laden ();
		
		
		
		
		// Comparing with this script's jingle keeps AN off while source plays a different clip.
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
