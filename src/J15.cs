/*
 * Sets JingleStream.JingleNummer to 6 and starts its laden coroutine on a click, or when c is
 * released while left shift is held.
 */
using UnityEngine;

[System.Serializable]
public class J15 : MonoBehaviour {
	public JingleStream JingleStream;
	
	void Update () {
		if(Input.GetKeyUp("c")) {
			if(Input.GetKey("left shift")){ 
			JingleStream.JingleNummer = 6;
			StartCoroutine(JingleStream.laden());
			}
		}
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)){
			JingleStream.JingleNummer = 6;
			StartCoroutine(JingleStream.laden());
		}
	}
}
