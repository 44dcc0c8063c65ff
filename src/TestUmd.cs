/*
 * Spins the object about its Y axis each frame by rotation degrees; holding W raises that
 * per-frame step by 0.01, and holding S lowers it.
 */
using System;
using UnityEngine;

[Serializable]
public class TestUmd : MonoBehaviour
{
	public float rotation = 0.00000001f;

	//Standardfunktion des Scrips//	
	public virtual void Start ()
	{
	}
	//ENDE//

	//Extrafunktion//	
	public virtual void Update ()
	{
		transform.Rotate(0,rotation,0);
		
		if (Input.GetKey (KeyCode.W)) {
			rotation += 0.01f;
		}
		
		if (Input.GetKey (KeyCode.S)) {
			rotation -= 0.01f;
		}

	}		
	//ENDE//	
}
