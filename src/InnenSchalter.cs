/*
 * Clickable switch for four lamps: while the cursor is over this object, a right-button release
 * sets the ANpos/ANrot pose, turns licht's light off and gives the lamps lampAUS; a left-button
 * release sets the AUS pose, turns the light on and applies lampAN.
 */
using System;
using UnityEngine;

[Serializable]
public class InnenSchalter : MonoBehaviour
{
	public Vector3 ANpos;
	public Vector3 ANrot;
	public Vector3 AUSpos;
	public Vector3 AUSrot;
	public GameObject licht;
	/// <summary>
	/// Must hold at least four entries; only indices 0 to 3 are changed, so any further lamps keep
	/// their material.
	/// </summary>
	public GameObject[] lampen;
	public Material lampAUS;
	public Material lampAN;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseOver()
	{
		//AN
		if (Input.GetMouseButtonUp(1))
		{
			audio.Play();
			transform.localPosition = ANpos;
			transform.localEulerAngles = ANrot;
			licht.light.enabled = false;
			lampen[0].renderer.material = lampAUS;
			lampen[1].renderer.material = lampAUS;
			lampen[2].renderer.material = lampAUS;
			lampen[3].renderer.material = lampAUS;
		}
		//AUS
		if (Input.GetMouseButtonUp(0))
		{
			audio.Play();
			transform.localPosition = AUSpos;
			transform.localEulerAngles = AUSrot;
			licht.light.enabled = true;
			lampen[0].renderer.material = lampAN;
			lampen[1].renderer.material = lampAN;
			lampen[2].renderer.material = lampAN;
			lampen[3].renderer.material = lampAN;
		}
	}
}
