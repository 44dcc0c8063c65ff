/*
 * Arms and runs a start button. Each frame it checks static flags held by other components, the
 * main switch at position 0 and no run in progress. While all of these hold, it flashes the button
 * mesh between AN and AUS once a second. Key 5 or a left click plays the press animation and, when
 * armed, starts a run: it sets the shared operate flag, plays the three platform animations
 * forward and, after 6.5 seconds, sets Schaukel.winkel to 18. Stop clears operate when it lowers
 * the platforms.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Starten : MonoBehaviour
{
	public Material AN;
	public Material AUS;
	public bool bereit;
	/// <summary>
	/// Stops the flashing coroutine from being started again every frame while armed; it is reset
	/// whenever the conditions fail.
	/// </summary>
	public bool onetime = false;
	[NonSerialized]
	public static bool operate = false;
	public GameObject mesh;
	public GameObject[] platte;
	
	//Standardfunktion des Scrips//	
	public virtual void Start ()
	{
	}
	//ENDE//
	
	//Extrafunktion//	
	public virtual void Update ()
	{
		//1. Funktion(wann beginnt der Betrieb?)//	
		if (Bugel.bugelzu && KontrollEingang.eingang && KontrollEingang.ausgang && KontrollZylinder.io && KontrollNotaus.bereit &&
			Steuerung.stellung == 0 && !operate) 
		{
			bereit = true;
		} else {
			bereit = false;
			onetime = false;
		}
		//ENDE//
		
		//2. Funktion(knopf blinkt)//
		if (bereit && !onetime) {
			StartCoroutine_Auto (blinken ());
			onetime = true;
		}
		if (!bereit && !operate) {
			StopCoroutine ("blinken");
			mesh.renderer.material = AUS;
		}
		if (!bereit && operate) {
			StopCoroutine ("blinken");
			mesh.renderer.material = AN;
		}
		if (Stop.warten){
			StopCoroutine ("blinken");
			mesh.renderer.material = AUS;
		}
		//ENDE//
		
		//3. Funktion(einschalten)//		
		if (Input.GetKeyUp (KeyCode.Alpha5)) {
			animation.Play ();
			//Aufruf Methode//
			if (bereit) {
				StartCoroutine_Auto (starten ());
			}
		}
		//ENDE//
	}
	
	//Standardfunktion

		public virtual void OnMouseOver ()
		{
			if (Input.GetMouseButtonUp (0)) 
			{
				animation.Play ();
				//Aufruf Methode//
				if (bereit) 
				{
					StartCoroutine_Auto (starten ());
				}
			}
	}
	//ENDE//
	
	//Unterfunktionen//
	public virtual IEnumerator blinken ()
	{
		while (bereit) {
			mesh.renderer.material = AN;
			yield return new WaitForSeconds (1);
			
			mesh.renderer.material = AUS;
			yield return new WaitForSeconds (1);
		}
		//ENDE//
	}
	//ENDE// 
	
	//Unterfunktionen//
	public virtual IEnumerator starten ()
	{
		// Setting operate disarms the button from the next frame on, so a second press cannot
		// start another run.
		operate = true;
		bereit = false;
		platte[0].animation["PlattformLinks"].speed = 1;
		platte[0].animation.Play ();
		platte[1].animation["PlattformMitte"].speed = 1;
		platte[1].animation.Play ();
		platte[2].animation["PlattformRechts"].speed = 1;
		platte[2].animation.Play ();
		platte[2].audio.Play ();
		yield return new WaitForSeconds (6.5f);
		Schaukel.winkel = 18;
	}
	//ENDE//
	//ENDE// 
	//ENDE//
}
