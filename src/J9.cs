/*
 * On F9 or a left click, plays the file at index 0 of JingleStream's JingleNames list.
 */
using UnityEngine;

[System.Serializable]
public partial class J9 : MonoBehaviour {

	public JingleStream  JingleStream;		//linkt Klasse JingleStream in Job9

	public  void  Update (){
		
		if(Input.GetKeyUp(KeyCode.F9))  	{
			JingleStream.JingleNummer=0;
			// The coroutine runs on this component, so disabling it stops the load.
			StartCoroutine( JingleStream.laden ());
			
		}			
		
	}

	public void  OnMouseOver (){
		if (Input.GetMouseButtonUp (0))  
		 {
			JingleStream.JingleNummer=0;
			StartCoroutine( JingleStream.laden ());
					}
	}
}
