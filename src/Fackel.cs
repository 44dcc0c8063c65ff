/*
 * Plays this object's particle system when T is released and stops it when G is released, with
 * fackel preventing repeated Play or Stop calls.
 */
using UnityEngine;

public class Fackel : MonoBehaviour {
public bool fackel = false;

	void Start () {
	}
	void Update () {
		if(Input.GetKeyUp(KeyCode.T) && fackel==false){
		gameObject.particleSystem.Play();
		fackel = true;
		}
		
		if(Input.GetKeyUp(KeyCode.G) && fackel==true){
		gameObject.particleSystem.Stop();
		fackel = false;
		}
		
		
	}
}
