/*
 * Sets JingleStream.JingleNummer to 8 and starts its laden coroutine on a click, or when e is
 * released while left shift is held.
 */
using UnityEngine;

[System.Serializable]
public class J17 : MonoBehaviour {
	public JingleStream JingleStream;
	
	void Update () {
		if(Input.GetKeyUp("e")) {
			if(Input.GetKey("left shift")){ 
			JingleStream.JingleNummer = 8;
			StartCoroutine(JingleStream.laden());
			}
		}
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)){
			JingleStream.JingleNummer = 8;
			StartCoroutine(JingleStream.laden());
		}
	}
}
