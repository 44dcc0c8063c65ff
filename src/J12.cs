/*
 * Sets JingleStream.JingleNummer to 3 and starts its laden coroutine when key b is released or
 * this object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class J12 : MonoBehaviour {
	public JingleStream JingleStream;
	
	void Update () {
		if(Input.GetKeyUp("b")) {
			JingleStream.JingleNummer = 3;
			StartCoroutine(JingleStream.laden());
			}
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)){
			JingleStream.JingleNummer = 3;
			StartCoroutine(JingleStream.laden());
		}
	}
}
