/*
 * Sets JingleStream.JingleNummer to 5 and starts its laden coroutine on a click, or when b is
 * released while left shift is held.
 */
using UnityEngine;

[System.Serializable]
public class J14 : MonoBehaviour {
	public JingleStream JingleStream;
	
	void Update () {
		if(Input.GetKeyUp("b")) {
			if(Input.GetKey("left shift")){ 
			JingleStream.JingleNummer = 5;
			StartCoroutine(JingleStream.laden());
			}
		}
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)){
			JingleStream.JingleNummer = 5;
			StartCoroutine(JingleStream.laden());
		}
	}
}
