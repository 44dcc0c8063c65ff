using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Tur : MonoBehaviour
{
	public AudioClip soundauf;
	public AudioClip soundzu;
	public GameObject tur;

	//Standardfunktion des Scrips//	
	public virtual void Start ()
	{
	}
	//ENDE//

	//Extrafunktion//	
	public virtual void Update ()
	{
	}
	//ENDE//
	
	//Standardfunktion//	
	public virtual void OnMouseDown ()
	{
			// A rotation near 0 means closed, within a degree of 218 open (the read-back angle is
			// not exact); at any angle in between the click does nothing.
			if (transform.eulerAngles.y < 1 && Input.GetMouseButtonDown (0)) {
				tur.animation ["Tur"].speed = 1;
				tur.animation.Play ();
				animation.Play ();
				turauf ();
			}
			if (transform.eulerAngles.y < 217) {
				
			} else {
				if(transform.eulerAngles.y < 219 && Input.GetMouseButtonDown (0)){
				tur.animation["Tur"].speed = -1;
				// Plays the door clip backwards from its end to close it.
				tur.animation["Tur"].time = tur.animation["Tur"].length;
				tur.animation.Play ();
				StartCoroutine_Auto(turzu ());
				}
			}
	}
	//ENDE//
	
	//Unterfunktion//
	public virtual void turauf ()
	{
		audio.clip = soundauf;
		audio.Play ();
	}
	//ENDE//
	
	//Unterfunktion//
	public virtual IEnumerator turzu ()
	{
		// Waits for the door to swing shut before the handle animation and the closing sound.
		yield return new WaitForSeconds(1);
		animation.Play ();
		yield return new WaitForSeconds (0.4f);
		audio.clip = soundzu;
		audio.Play ();
	}
	//ENDE//
	//ENDE//
}
