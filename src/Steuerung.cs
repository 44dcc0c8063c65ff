/*
 * Keeps the main switch position in the static stellung, held between 0 and 2 and starting at 1.
 * Insert or a left click steps it down, and Delete or a right click steps it up, each with a click
 * sound. Each frame the switch turns to the matching angle; positions 0 and 2 start the meep sound
 * once, and position 1 stops it.
 */
using System;
using UnityEngine;

[Serializable]
public class Steuerung : MonoBehaviour
{
	public Vector3 posEIN;
	public Vector3 posAUS;
	public Vector3 posAUFBAU;
	public Gondel1 Gondel1;
	public GameObject meep;
	[NonSerialized]
	public static int stellung = 1;
	
	public bool onetime = false;

	//Standardfunktion des Scrips//	
	public virtual void Start ()
	{
	}
	//ENDE//
	
	//Extrafunktion//	
	public virtual void Update ()
	{

		//ANFANG//
		
		if (Input.GetKeyUp (KeyCode.Insert) && stellung > 0) {
			stellung--;
			audio.Play ();
		}

		if (Input.GetKeyUp (KeyCode.Delete) && stellung < 2) {
			stellung++;
			audio.Play ();
		}
		
		//1. Funktion(Wechselt Position, wenn stellung zu 0)//
		if (stellung == 0) {
			transform.localEulerAngles = posEIN;
			if (!onetime) {
				meep.audio.Play ();
				onetime = true;
			}
		}
		//ENDE//
		
		//2. Funktion(Wechselt Position, wenn stellung zu 1)//
		if (stellung == 1) {
			transform.localEulerAngles = posAUS;
			meep.audio.Stop();
			// Re-arms the one-shot sound for the next move to 0 or 2.
			onetime = false;
		}
		//ENDE//

		if (stellung == 2) {
			transform.localEulerAngles = posAUFBAU;
			if (!onetime) {
				meep.audio.Play ();
				onetime = true;
			}
		}
		
	}
	//ENDE//
	//Standardfunktion

	public virtual void OnMouseOver ()
	{
		if (Input.GetMouseButtonUp (0) && stellung >0) {
			stellung--;
			audio.Play ();
		}

		if (Input.GetMouseButtonUp (1) && stellung <2) {
			stellung++;
			audio.Play ();
		}
	}
}
