/*
 * Sets JingleStream.JingleNummer to 1 and starts its laden coroutine when key 9 is released or
 * this object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class J10 : MonoBehaviour {
	public JingleStream JingleStream;
	
	void Update () {
		if(Input.GetKeyUp("9")) {
			JingleStream.JingleNummer = 1;
			StartCoroutine(JingleStream.laden());
			}
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)){
			JingleStream.JingleNummer = 1;
			StartCoroutine(JingleStream.laden());
		}
	}
}
