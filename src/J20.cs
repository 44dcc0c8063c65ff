/*
 * Sets JingleStream.JingleNummer to 11 and starts its laden coroutine on a click, or when h is
 * released while left shift is held.
 */
using UnityEngine;

[System.Serializable]
public class J20 : MonoBehaviour {
	public JingleStream JingleStream;
	
	void Update () {
		if(Input.GetKeyUp("h")) {
			if(Input.GetKey("left shift")){ 
			JingleStream.JingleNummer = 11;
			StartCoroutine(JingleStream.laden());
			}
		}
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)){
			JingleStream.JingleNummer = 11;
			StartCoroutine(JingleStream.laden());
		}
	}
}
