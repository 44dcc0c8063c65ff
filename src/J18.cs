/*
 * Sets JingleStream.JingleNummer to 9 and starts its laden coroutine on a click, or when f is
 * released while left shift is held.
 */
using UnityEngine;

[System.Serializable]
public class J18 : MonoBehaviour {
	public JingleStream JingleStream;
	
	void Update () {
		if(Input.GetKeyUp("f")) {
			if(Input.GetKey("left shift")){ 
			JingleStream.JingleNummer = 9;
			StartCoroutine(JingleStream.laden());
			}
		}
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)){
			JingleStream.JingleNummer = 9;
			StartCoroutine(JingleStream.laden());
		}
	}
}
