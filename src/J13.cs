/*
 * Sets JingleStream.JingleNummer to 4 and starts its laden coroutine on a click, or when a is
 * released while left shift is held.
 */
using UnityEngine;

[System.Serializable]
public class J13 : MonoBehaviour {
	public JingleStream JingleStream;
	
	void Update () {
		if(Input.GetKeyUp("a")) {
			if(Input.GetKey("left shift")){ 
			JingleStream.JingleNummer = 4;
			StartCoroutine(JingleStream.laden());
			}
		}
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)){
			JingleStream.JingleNummer = 4;
			StartCoroutine(JingleStream.laden());
		}
	}
}
