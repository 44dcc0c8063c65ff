using UnityEngine;
using System.Collections;

/// <summary>
/// Curtain controller. It rotates the curtain between posAUS and posAN. While the curtain is open
/// and the central control is at 0, it switches on the floodlights and halos and runs the upper and
/// lower decoration patterns.
/// </summary>
[System.Serializable]
public class Front : MonoBehaviour
{
	public bool aktiv;//	bool	Bool ob der Vorhang offen oder geschlossen ist
	public Vector3 posAUS;//	Vector3	Zielrotation des Vorhangs in geschlossenerposition
public Vector3 posAN;//	Vector3	Zielrotation des Vorhangs in geöffneter position

public GameObject A;//	GameObject			Light Fluter
public GameObject B;//	GameObject			Light Fluter
public GameObject C;//	GameObject			Light Fluter


//Lichter Ober Akt
public Material AUSG;//	Material	Material Gruen AUS
public Material ANG;//	Material	Material Gruen AN

public Material AUS2R;//	Material	Material Rot AUS
public Material AN2R;//	Material	Material Rot AN

public GameObject A1;//	GameObject			H1
public GameObject B1;//	GameObject			H2
public GameObject C1;//	GameObject			H3
public GameObject D1;//	GameObject			H4
public GameObject E1;//	GameObject			H5
public GameObject F1;//	GameObject			H6
public GameObject flammegelb11;//	GameObject			F1_gelb1
public GameObject flammegelb21;//	GameObject			F1_gelb2
public GameObject flammegelb31;//	GameObject			F2_gelb1
public GameObject flammegelb41;//	GameObject			F2_gelb2
public GameObject fackel11;//	GameObject			F1_rot
public GameObject fackel31;//	GameObject			F2_rot

//Lichter Unter Akt
public GameObject A2;//	GameObject			H1_1
public GameObject B2;//	GameObject			H2_1
public GameObject C2;//	GameObject			H3_1
public GameObject D2;//	GameObject			H4_1
public GameObject E2;//	GameObject			U1_2
public GameObject F2;//	GameObject			U2_2
public GameObject G2;//	GameObject			U3_2
public GameObject H2;//	GameObject			U4_2
public GameObject fackel12;//	GameObject			F3
public GameObject flammerot12;//	GameObject			F3_rot
public GameObject flammegelb12;//	GameObject			F3_gelb


//Fluter
public GameObject[] fluter;//	GameObject [4]	hier kommen alle Fluter rein die vom vorhang beeinflusst werden
public GameObject[] halos;//	GameObject [8]	hier kommen alle halos rein die vom vorhang beeinflusst werden

//Halos für die Fluter
public Material AN;
public Material AUS;

//arbeitet maintechnisch mit einem Array und Vector3 für den Winkel
//in start() wird die Position aufs Standartmäßige gesetzt (Vorhang zu)
public void Start () {
	// The scene always starts with the curtain closed.
	transform.localEulerAngles = posAUS;
}
public void Update () {
	//wenn der taste 7 gedrückt wird, und der Vorhang geschlossen ist
	if (Input.GetKeyUp("7")&&transform.localEulerAngles==posAUS){
		//setzt die Rotation des vorhanges auf posAN somit verschwindet er unter der Bühne
		StartCoroutine("delay");
		
		
	}
	// Vector3 == in Unity compares approximately, so the angles only need to be close to posAN,
	// not bit-identical.
	if (Input.GetKeyUp("7")&&transform.localEulerAngles==posAN){
		//setzt die Rotation des vorhanges auf posAUS somit ist er geschlossen
		transform.localEulerAngles = posAUS;
		audio.Play();
	}
	
	// aktiv goes true here, so this block runs once per opening. It cannot run again until the
	// reset below sets aktiv back to false.
	if (Steuerung.stellung == 0&&aktiv==false&&transform.localEulerAngles == posAN&&Strobo.pos == false){
		aktiv=true;
		//Schaltet Fluterhalos auf der Vorhangreihe an
		A.light.enabled = true;
		B.light.enabled = true;
		C.light.enabled = true;
			
		// fluter needs at least four entries and halos at least eight, or these indices throw.
		fluter[0].renderer.material = AN;
		fluter[1].renderer.material = AN;
		fluter[2].renderer.material = AN;
		fluter[3].renderer.material = AN;
		
		((Behaviour)halos[0].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[1].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[2].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[3].GetComponent("Halo")).enabled = true;
	
		((Behaviour)halos[4].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[5].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[6].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[7].GetComponent("Halo")).enabled = true;
		//starte Coroutine in Front_Akt_oben für das Lichtspiel
		StartCoroutine("dekooben1");
		StartCoroutine("dekooben2");
	
		//starte Coroutine in Front_Akt_unten für das Lichtspiel
		StartCoroutine("dekounten1");
		StartCoroutine("dekounten2");
		
	}
	
	
	// Its conditions include all of the previous block's, which has already set aktiv to true in
	// the same frame. So this block only runs when aktiv was false and the previous block did not
	// fire.
	if(Steuerung.stellung == 0 && transform.localEulerAngles == posAN && aktiv==false && Strobo.pos == false && Strobo.repeat){
		aktiv=true;
		//Schaltet Fluterhalos auf der Vorhangreihe an
		A.light.enabled = true;
		B.light.enabled = true;
		C.light.enabled = true;
		
		fluter[0].renderer.material = AN;
		fluter[1].renderer.material = AN;
		fluter[2].renderer.material = AN;
		fluter[3].renderer.material = AN;
		
		((Behaviour)halos[0].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[1].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[2].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[3].GetComponent("Halo")).enabled = true;
	
		((Behaviour)halos[4].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[5].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[6].GetComponent("Halo")).enabled = true;
		((Behaviour)halos[7].GetComponent("Halo")).enabled = true;
		//starte Coroutine in Front_Akt_oben für das Lichtspiel
		StartCoroutine("dekooben1");
		StartCoroutine("dekooben2");
	
		//starte Coroutine in Front_Akt_unten für das Lichtspiel
		StartCoroutine("dekounten1");
		StartCoroutine("dekounten2");
		
	}
		//wenn die Strobo und Steuerung wieder auf Aus stehen 
		//(oder zumindest syncronisierte Steuerung da ist die kann ja net aus)
		//wird aktiv auf false gesetzt damit neu gestartet werden kann.
		if (Steuerung.stellung == 1 && aktiv == true || 
    		(transform.localEulerAngles == posAUS && aktiv == true) || 
    		(Strobo.pos == true && aktiv == true))
    	{
			// This also stops a pending delay coroutine, so an opening requested during that 0.1 s
			// can be lost.
			StopAllCoroutines();
			aktiv=false;
			//schaltet die Fluter auf der Vorhangreihe auf AUS
			A.light.enabled = false;
			B.light.enabled = false;
			C.light.enabled = false;
			
			fluter[0].renderer.material = AUS;
			fluter[1].renderer.material = AUS;
			fluter[2].renderer.material = AUS;
			fluter[3].renderer.material = AUS;
			
			((Behaviour)halos[0].GetComponent("Halo")).enabled = false;
			((Behaviour)halos[1].GetComponent("Halo")).enabled = false;
			((Behaviour)halos[2].GetComponent("Halo")).enabled = false;
			((Behaviour)halos[3].GetComponent("Halo")).enabled = false;
			
			((Behaviour)halos[4].GetComponent("Halo")).enabled = false;
			((Behaviour)halos[5].GetComponent("Halo")).enabled = false;
			((Behaviour)halos[6].GetComponent("Halo")).enabled = false;
			((Behaviour)halos[7].GetComponent("Halo")).enabled = false;
			
			//auf aus schalten um glühen zurückzusetzen
		A1.renderer.material = AUSG;
		B1.renderer.material = AUSG;
		C1.renderer.material = AUSG;
		D1.renderer.material = AUSG;
		E1.renderer.material = AUSG;
		F1.renderer.material = AUSG;
		flammegelb11.renderer.material = AUSG;
		flammegelb21.renderer.material = AUSG;
		flammegelb31.renderer.material = AUSG;
		flammegelb41.renderer.material = AUSG;
		fackel11.renderer.material = AUS2R;
		fackel31.renderer.material = AUS2R;
		
		A2.renderer.material = AUSG;
		B2.renderer.material = AUSG;
		C2.renderer.material = AUSG;
		D2.renderer.material = AUSG;
		E2.renderer.material = AUSG;
		F2.renderer.material = AUSG;
		G2.renderer.material = AUSG;
		H2.renderer.material = AUSG;
		fackel12.renderer.material = AUS2R;
		flammerot12.renderer.material = AUS2R;
		flammegelb12.renderer.material = AUSG;
			
		}
}
	//animiert Vorhang bei Mousrechtsklick und bei Linksklick
public void OnMouseOver () {

	// A left click opens without the 0.1 s delay. A right click closes. Neither checks the current
	// position.
	if (Input.GetMouseButtonUp(0)){
		transform.localEulerAngles  = posAN;
		audio.Play();
		
	}
	
	if (Input.GetMouseButtonUp(1)){
		transform.localEulerAngles  = posAUS;
		audio.Play();
		}
	}	
//siehe obere Licht-Coroutinen nur eben über einen verschiedenen Bewegungscode angesteuert
public IEnumerator dekooben1(){	
	// Three-step chase over six lamps, 0.1 s per step. Lamps A1 and D1 are dark first, then B1 and
	// E1, then C1 and F1.
	while(true){
		A1.renderer.material = AUSG;
		B1.renderer.material = ANG;
		C1.renderer.material = ANG;
		D1.renderer.material = AUSG;
		E1.renderer.material = ANG;
		F1.renderer.material = ANG;
		
		yield return new WaitForSeconds(.1f);
		
		A1.renderer.material = ANG;
		B1.renderer.material = AUSG;
		C1.renderer.material = ANG;
		D1.renderer.material = ANG;
		E1.renderer.material = AUSG;
		F1.renderer.material = ANG;
		
		yield return new WaitForSeconds(.1f);
		
		A1.renderer.material = ANG;
		B1.renderer.material = ANG;
		C1.renderer.material = AUSG;
		D1.renderer.material = ANG;
		E1.renderer.material = ANG;
		F1.renderer.material = AUSG;
		
		yield return new WaitForSeconds(.1f);
	}
}
	

/// <summary>
/// The two torches alternate. Torch 1 is lit for 0.3 s, then dark, then torch 2 is lit for 0.3 s,
/// then dark, giving a 1.2 s cycle.
/// </summary>
public IEnumerator dekooben2(){
	while(true){
		fackel11.renderer.material = AN2R;
		flammegelb11.renderer.material = ANG;
		flammegelb21.renderer.material = ANG;
		
		yield return new WaitForSeconds(.3f);
		
		fackel11.renderer.material = AUS2R;
		flammegelb11.renderer.material = AUSG;
		flammegelb21.renderer.material = AUSG;
		
		yield return new WaitForSeconds(.3f);
		
		fackel31.renderer.material = AN2R;
		flammegelb31.renderer.material = ANG;
		flammegelb41.renderer.material = ANG;
		
		yield return new WaitForSeconds(.3f);
		
		fackel31.renderer.material = AUS2R;
		flammegelb31.renderer.material = AUSG;
		flammegelb41.renderer.material = AUSG;
		
		yield return new WaitForSeconds(.3f);
	}	
}

/// <summary>
/// Same three-step chase over the eight lower lamps, 0.3 s per round.
/// </summary>
public IEnumerator dekounten1(){
	while(true){
		A2.renderer.material = AUSG;
		B2.renderer.material = ANG;
		C2.renderer.material = ANG;
		D2.renderer.material = AUSG;
		E2.renderer.material = ANG;
		F2.renderer.material = ANG;
		G2.renderer.material = AUSG;
		H2.renderer.material = ANG;
		
		yield return new WaitForSeconds(.1f);
		
		A2.renderer.material = ANG;
		B2.renderer.material = AUSG;
		C2.renderer.material = ANG;
		D2.renderer.material = ANG;
		E2.renderer.material = AUSG;
		F2.renderer.material = ANG;
		G2.renderer.material = ANG;
		H2.renderer.material = AUSG;
		
		yield return new WaitForSeconds(.1f);
		
		A2.renderer.material = ANG;
		B2.renderer.material = ANG;
		C2.renderer.material = AUSG;
		D2.renderer.material = ANG;
		E2.renderer.material = ANG;
		F2.renderer.material = AUSG;
		G2.renderer.material = ANG;
		H2.renderer.material = ANG;
		
		yield return new WaitForSeconds(.1f);
	}
}	
	
/// <summary>
/// Same pattern as Dekounten.fackeln. The torch flickers off in the second step, and both flames
/// are dark only in the last 0.3 s.
/// </summary>
public IEnumerator dekounten2(){
	while(true){
		fackel12.renderer.material = AN2R;
		flammerot12.renderer.material = AN2R;
		flammegelb12.renderer.material =ANG;
		
		yield return new WaitForSeconds(.3f);
		
		fackel12.renderer.material = AUS2R;
		
		yield return new WaitForSeconds(.3f);
		
		fackel12.renderer.material = AN2R;
		
		yield return new WaitForSeconds(.3f);
		
		flammerot12.renderer.material = AUS2R;
		flammegelb12.renderer.material = AUSG;
		
		yield return new WaitForSeconds(.3f);
	}	
}

/// <summary>
/// See the key-7 check in Update. The wait pushes the angle change out of the frame in which the
/// close check runs.
/// </summary>
public IEnumerator delay(){
	yield return new WaitForSeconds(.1f);
		transform.localEulerAngles  = posAN;
		audio.Play();
	
}
}
