/*
 * Controls a two-position switch whose rotation (posAN or posAUS), together with
 * Steuerung.stellung and Strobo.pos, decides whether light A, four fluter renderers and four halos
 * are lit. Mouse clicks and key 6 move the switch, and each frame Update turns the lamp set on or
 * off. The aktiv flag records the current lamp state, so each change is applied once per
 * transition rather than every frame.
 */
using UnityEngine;
using System.Collections;

public class Welle : MonoBehaviour
{
	public bool aktiv;
	public Vector3 posAUS;
	public Vector3 posAN;
	// Lichtquelle
	public GameObject A;
	// Leuchtkörper
	public GameObject[] fluter;
	// Halos
	public GameObject[] halos;
	// Leuchtkörper-Material
	public Material AN;
	
	public Material AUS;
	
	
	public void Start ()
	{
		// Starts in the off position, so the lamps stay dark until the switch is moved.
		transform.localEulerAngles = posAUS;
	}
	
	
	public void Update ()
		{
		
	
		
			//bool logics:	
			if (Input.GetKeyUp (KeyCode.Alpha6)) //ausschalthebel
				
				if (transform.localEulerAngles == posAUS) 
					StartCoroutine(delay());
			
			// The two key 6 checks form a toggle. From posAUS, the first starts delay, which sets
			// posAN only after 0.1 s, so this check still sees posAUS and skips. From posAN, only
			// this check fires. Setting posAN at once above would let this check turn it straight
			// back off.
			if (Input.GetKeyUp (KeyCode.Alpha6)) 
				
				if (transform.localEulerAngles == posAN) {
					transform.localEulerAngles = posAUS;
					audio.Play();
					}
				
					
			// state changes
			
			if (Steuerung.stellung == 0)
				if (!aktiv && Strobo.pos == false) 
					if (transform.localEulerAngles == posAN) {
						// Lights up only with Steuerung.stellung at 0, Strobo.pos false and the
						// rotation exactly equal to posAN. Indices 0 to 3 are used, so fluter and
						// halos need at least four entries.
						aktiv = true;
		
						A.light.enabled = true;
						
						fluter[0].renderer.material = AN;
						fluter[1].renderer.material = AN;
						fluter[2].renderer.material = AN;
						fluter[3].renderer.material = AN;
						
						(halos[0].GetComponent("Halo") as Behaviour).enabled = true;
						(halos[1].GetComponent("Halo") as Behaviour).enabled = true;
						(halos[2].GetComponent("Halo") as Behaviour).enabled = true;
						(halos[3].GetComponent("Halo") as Behaviour).enabled = true;
					 }
			
			
			if (Steuerung.stellung == 0)
				if (transform.localEulerAngles == posAN)
					if (!aktiv)
						if (Strobo.pos == false )
							if (Strobo.repeat) {
								aktiv = true;
				
								A.light.enabled = true;
								
								fluter[0].renderer.material = AN;
								fluter[1].renderer.material = AN;
								fluter[2].renderer.material = AN;
								fluter[3].renderer.material = AN;
								
								(halos[0].GetComponent("Halo") as Behaviour).enabled = true;
								(halos[1].GetComponent("Halo") as Behaviour).enabled = true;
								(halos[2].GetComponent("Halo") as Behaviour).enabled = true;
								(halos[3].GetComponent("Halo") as Behaviour).enabled = true;
							}
			if (Steuerung.stellung == 1)
				if (aktiv) {
					// The three off blocks each react to a single condition: lever at 1, switch at
					// posAUS, or Strobo.pos true. Each first checks aktiv, so the lamps switch off
					// once.
					aktiv = false;
				
						A.light.enabled = false;
					
						
						fluter[0].renderer.material = AUS;
						fluter[1].renderer.material = AUS;
						fluter[2].renderer.material = AUS;
						fluter[3].renderer.material = AUS;
					
						(halos[0].GetComponent("Halo") as Behaviour).enabled = false;
						(halos[1].GetComponent("Halo") as Behaviour).enabled = false;
						(halos[2].GetComponent("Halo") as Behaviour).enabled = false;
						(halos[3].GetComponent("Halo") as Behaviour).enabled = false;
				}
			
						
			if (transform.localEulerAngles == posAUS)
				if (aktiv) {
					aktiv = false;
				
						A.light.enabled = false;
				
						
						fluter[0].renderer.material = AUS;
						fluter[1].renderer.material = AUS;
						fluter[2].renderer.material = AUS;
						fluter[3].renderer.material = AUS;
					
						(halos[0].GetComponent("Halo") as Behaviour).enabled = false;
						(halos[1].GetComponent("Halo") as Behaviour).enabled = false;
						(halos[2].GetComponent("Halo") as Behaviour).enabled = false;
						(halos[3].GetComponent("Halo") as Behaviour).enabled = false;
				}
			
			if (Strobo.pos == true )
				if (aktiv) {
					aktiv = false;
				
						A.light.enabled = false;
					
				
						fluter[0].renderer.material = AUS;
						fluter[1].renderer.material = AUS;
						fluter[2].renderer.material = AUS;
						fluter[3].renderer.material = AUS;
								
						(halos[0].GetComponent("Halo") as Behaviour).enabled = false;
						(halos[1].GetComponent("Halo") as Behaviour).enabled = false;
						(halos[2].GetComponent("Halo") as Behaviour).enabled = false;
						(halos[3].GetComponent("Halo") as Behaviour).enabled = false;
				}
					
		}
	
	
	public void OnMouseOver ()
		{

			
			//raycasts	
			if (Input.GetMouseButtonUp (0)) {
				// Clicks set the rotation immediately, without the 0.1 s delay of the key path; a
				// later Update then switches the lamps.
				transform.localEulerAngles = posAN;
				audio.Play();
				}
			
			if (Input.GetMouseButtonUp (1)) {
				transform.localEulerAngles = posAUS;
				audio.Play();
				}

		}
	
	/// <summary>
	/// Deferred so the second key 6 check in the same Update does not see posAN and reverse it.
	/// </summary>
	public IEnumerator delay() {
	yield return new WaitForSeconds(0.1f);
		transform.localEulerAngles = posAN;
		audio.Play();
}	
	
}
