/*
 * Clickable switch: while the cursor is over this object, a right-button release plays its sound,
 * sets the ANpos/ANrot pose, disables licht's light and gives lampen lampAUS; a left-button
 * release sets the AUS pose, enables the light and applies lampAN.
 */
using System;
using UnityEngine;

[Serializable]
public class AussenSchalter : MonoBehaviour
{
	public Vector3 ANpos;
	public Vector3 ANrot;
	public Vector3 AUSpos;
	public Vector3 AUSrot;
	public GameObject licht;
	public GameObject lampen;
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
			lampen.renderer.material = lampAUS;
		}
		//AUS
		if (Input.GetMouseButtonUp(0))
		{
			audio.Play();
			transform.localPosition = AUSpos;
			transform.localEulerAngles = AUSrot;
			licht.light.enabled = true;
			lampen.renderer.material = lampAN;
		}
	}
}
