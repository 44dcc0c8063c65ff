/*
 * Treats the object's local rotation as a two-position switch, posAN or posAUS, set by mouse
 * clicks or a delayed key-4 toggle. Each Update combines that rotation with Steuerung.stellung and
 * Strobo.pos to switch two lights, four floodlight materials and four halos together. The aktiv
 * flag records the lit state, so each group change runs once per transition.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Bock : MonoBehaviour 
{
	public bool aktiv;
	public Vector3 posAUS;
	public Vector3 posAN;
	public GameObject A;
	public GameObject B;
	public GameObject[] fluter;
	public GameObject[] halos;
	public Material AN;
	public Material AUS;
	
	public void Start()
	{
		// The switch starts in the off position whatever rotation the scene saved.
		transform.localEulerAngles = posAUS;
	}
	
	public void Update() 
	{
		
		if(Input.GetKeyUp(KeyCode.Alpha4) && transform.localEulerAngles == posAUS)
		{
			// Setting posAN only after the delay stops the next check in this same frame from
			// seeing posAN and flipping the switch straight back off.
			StartCoroutine(delay());
		}
		if(Input.GetKeyUp(KeyCode.Alpha4) && transform.localEulerAngles == posAN)
		{
			transform.localEulerAngles = posAUS;
			audio.Play();
		}
		
			
		// fluter and halos must each hold at least four elements.
		if(Steuerung.stellung == 0 && !aktiv && transform.localEulerAngles == posAN && !Strobo.pos)
		{
			aktiv = true;
			A.light.enabled = true;
			B.light.enabled = true;
			fluter[0].renderer.material = AN;
			fluter[1].renderer.material = AN;
			fluter[2].renderer.material = AN;
			fluter[3].renderer.material = AN;
			((Behaviour)halos[0].GetComponent("Halo")).enabled = true;
			((Behaviour)halos[1].GetComponent("Halo")).enabled = true;
			((Behaviour)halos[2].GetComponent("Halo")).enabled = true;
			((Behaviour)halos[3].GetComponent("Halo")).enabled = true;
		}
		//STROBO AN
		if(Steuerung.stellung == 0 && transform.localEulerAngles == posAN && !aktiv && !Strobo.pos && Strobo.repeat)
		{
			aktiv = true;
			A.light.enabled = true;
			B.light.enabled = true;
			fluter[0].renderer.material = AN;
			fluter[1].renderer.material = AN;
			fluter[2].renderer.material = AN;
			fluter[3].renderer.material = AN;
			((Behaviour)halos[0].GetComponent("Halo")).enabled = true;
			((Behaviour)halos[1].GetComponent("Halo")).enabled = true;
			((Behaviour)halos[2].GetComponent("Halo")).enabled = true;
			((Behaviour)halos[3].GetComponent("Halo")).enabled = true;
		}

		// Any one of stellung 1, the switch at posAUS or Strobo.pos turns a lit group off.
		if(Steuerung.stellung == 1 && aktiv || transform.localEulerAngles == posAUS && aktiv || Strobo.pos && aktiv)
		{
			aktiv = false;
			A.light.enabled = false;
			B.light.enabled = false;
			fluter[0].renderer.material = AUS;
			fluter[1].renderer.material = AUS;
			fluter[2].renderer.material = AUS;
			fluter[3].renderer.material = AUS;
			((Behaviour)halos[0].GetComponent("Halo")).enabled = false;
			((Behaviour)halos[1].GetComponent("Halo")).enabled = false;
			((Behaviour)halos[2].GetComponent("Halo")).enabled = false;
			((Behaviour)halos[3].GetComponent("Halo")).enabled = false;
		}
	}
	
	public void OnMouseOver() 
	{
		// Left release switches on and right release switches off, with no delay.
		if (Input.GetMouseButtonUp (0)) 
		{
			transform.localEulerAngles = posAN;
			audio.Play();
		}
		
		if (Input.GetMouseButtonUp (1))
		{
			transform.localEulerAngles = posAUS;
			audio.Play();
		}
	}
	
	public IEnumerator delay()
	{
		yield return new WaitForSeconds(0.1f);
		transform.localEulerAngles = posAN;
		audio.Play();		
	}
}
