using System;
using UnityEngine;

[Serializable]
public class Stop : MonoBehaviour
{
	public GameObject leistung40;
	public GameObject leistung100;

	public Material AUS;
	public Material AN;

	public GameObject plat;
	public GameObject plat2;
	public GameObject plat3;

	[NonSerialized]
	public static bool warten = false;
	
	//Standardfunktion des Scrips//	
	public virtual void Start ()
	{
	}
	//ENDE//
	
	//Extrafunktion//	
	public virtual void Update ()
	{
		 
		//1. Funktion(wann beginnt der Betrieb?)//	
		if (warten) {
			// The platforms drop only when maxcurrentlimit lies strictly between -1 and 1, that
			// is, once the swing has nearly come to rest.
			if (Schaukel.maxcurrentlimit < 1 && Schaukel.maxcurrentlimit > -1) 
			{
				warten = false;
				//Aufruf Methode// 
				plat.animation ["PlattformMitte"].speed = -1;
				// Reverse playback needs time set to the clip's end; from 0 the clip would end at
				// once.
				plat.animation ["PlattformMitte"].time = plat.animation ["PlattformMitte"].length;
				plat.animation.Play ();
				plat3.animation ["PlattformRechts"].speed = -1;
				plat3.animation ["PlattformRechts"].time = plat3.animation ["PlattformRechts"].length;
				plat3.animation.Play ();
				plat2.animation ["PlattformLinks"].speed = -1;
				plat2.animation ["PlattformLinks"].time = plat2.animation ["PlattformLinks"].length;
				plat2.animation.Play ();
				Starten.operate = false;
				plat3.audio.Play ();
			}
		}
		//ENDE//
		
		//2. Funktion(Betrieb wird gestoppt.)//
		if (Input.GetKeyUp (KeyCode.D)) {
			animation.Play ();
			// Exact float compare: stopping works only when the platform sits at exactly -0.7.
			if (plat.transform.position.y == -0.7f) {
				warten = true;
				Schaukel.winkel = 0;
				leistung40.renderer.material = AUS;
				leistung100.renderer.material = AUS;
			}
		}
		
		// The emergency stop or main switch position 1 sets warten on every frame while the
		// platform rests down, until Update clears it and the platform starts to rise.
		if (Notaus.aktiv || Steuerung.stellung == 1) 
			if (plat.transform.position.y == -0.7f && !plat.animation.isPlaying) {
				warten = true;
				Schaukel.winkel = 0;
				leistung40.renderer.material = AUS;
				leistung100.renderer.material = AUS;
			}
	}
	//ENDE//
	//Standardfunktion//	

	public virtual void OnMouseOver ()
	{
		if (Input.GetMouseButtonUp (0)) {
			
			//4. Funktion(Betrieb wird gestoppt.)//
			animation.Play ();
			if (plat.transform.position.y == -0.7f) {
				warten = true;
				Schaukel.winkel = 0;
				leistung40.renderer.material = AUS;
				leistung100.renderer.material = AUS;
			}
		}
	}
	//ENDE//

}
