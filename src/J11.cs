/*
 * Sets JingleStream.JingleNummer to 2 and starts its laden coroutine when key a is released or
 * this object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class J11 : MonoBehaviour {
	public JingleStream JingleStream;
	
	void Update () {
		if(Input.GetKeyUp("a")) {
			JingleStream.JingleNummer = 2;
			StartCoroutine(JingleStream.laden());
			}
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)){
			JingleStream.JingleNummer = 2;
			StartCoroutine(JingleStream.laden());
		}
	}
}
