/*
 * Runs a water-mist effect while P is held or the left button is held on the object. On press it
 * starts the particle emitter, gives the lamp AN, lowers the object to local y −0.35 and plays a
 * sound; on release it reverses each step, back to y 0 and AUS.
 */
using System;
using UnityEngine;

[Serializable]
public class Wassernebel : MonoBehaviour
{
	public Material AN;
	public Material AUS;
	public GameObject leuchte;
	public GameObject particles;

	//Standardfunktion des Scrips//	
	public virtual void Start ()
	{
	}
	//ENDE//

	//Extrafunktion//	
	public virtual void Update ()
	{
		if(Input.GetKeyDown (KeyCode.P))
		{
			((ParticleEmitter)particles.GetComponent(typeof(ParticleEmitter))).emit = true;
			leuchte.transform.renderer.material = AN;
			Vector3 pos = transform.localPosition;
			pos.y = -0.35f;
			transform.localPosition = pos;
			audio.Play();
		}
		
		if (Input.GetKeyUp (KeyCode.P)) {
			((ParticleEmitter)particles.GetComponent(typeof(ParticleEmitter))).emit = false;
			leuchte.transform.renderer.material = AUS;
			Vector3 pos = transform.localPosition;
			pos.y = 0;
			transform.localPosition = pos;
			audio.Play();
		}
	}		
	//ENDE//
	
	//Standardfunktion//	
	public virtual void OnMouseOver ()
	{
		// These checks sit in OnMouseOver, which runs only while the cursor is over the object, so
		// the release branch needs the cursor still on it.
		if (Input.GetMouseButtonDown (0)) 
		{
			((ParticleEmitter)particles.GetComponent(typeof(ParticleEmitter))).emit = true;
			leuchte.transform.renderer.material = AN;
			Vector3 pos = transform.localPosition;
			pos.y = -0.35f;
			transform.localPosition = pos;
			audio.Play();
		}
		
		if (Input.GetMouseButtonUp (0))
		{
			((ParticleEmitter)particles.GetComponent(typeof(ParticleEmitter))).emit = false;
			leuchte.transform.renderer.material = AUS;
			Vector3 pos = transform.localPosition;
			pos.y = 0;
			transform.localPosition = pos;
			audio.Play();
		}
	}
	//ENDE//
}
