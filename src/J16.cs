/*
 * Sets JingleStream.JingleNummer to 7 and starts its laden coroutine on a click, or when d is
 * released while left shift is held.
 */
using UnityEngine;

[System.Serializable]
public class J16 : MonoBehaviour {
	public JingleStream JingleStream;
	
	void Update () {
		if(Input.GetKeyUp("d")) {
			if(Input.GetKey("left shift")){ 
			JingleStream.JingleNummer = 7;
			StartCoroutine(JingleStream.laden());
			}
		}
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)){
			JingleStream.JingleNummer = 7;
			StartCoroutine(JingleStream.laden());
		}
	}
}
