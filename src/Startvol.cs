/*
 * Hold-to-fog button: pressing the left button while Nebel is ready moves it down, sets the static
 * start flag that Nebel fogs on and cancels timer mode. Releasing moves it back, clears start and
 * calls Nebel.stopp unless the end sound has already played.
 */
using System;
using UnityEngine;

[Serializable]
public class Startvol : MonoBehaviour
{
	[NonSerialized]
	public static Boolean start=false;
	
	public Nebel Nebel;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseOver()
	{
		
		if (Input.GetMouseButtonDown(0) && Nebel.ready)
		{
			Vector3 pos = transform.localPosition;
			pos.y = -0.06f;
			transform.localPosition = pos;
			start = true;
			Timer.timer = false;
		}
		
		if (Input.GetMouseButtonUp(0) && Nebel.ready && (!Nebel.einmal2))
		{
			Vector3 pos = transform.localPosition;
			pos.y = 0;
			transform.localPosition = pos;
			start = false;
			Nebel.stopp();
		}
	}
}
