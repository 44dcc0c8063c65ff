/*
 * Push button that starts a timed fog run, working only while Nebel is ready, the end sound hasn't
 * already played and no automatic run is active. Pressing the left button moves it to y = -0.06,
 * and releasing moves it back and starts Nebel.automatic.
 */
using System;
using UnityEngine;

[Serializable]
public class Func : MonoBehaviour
{
	public Nebel Nebel;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseOver()
	{
		
		if (Input.GetMouseButtonDown(0) && Nebel.ready && (!Nebel.einmal2) && (!Nebel.auto))
		{
			Vector3 pos = transform.localPosition;
			pos.y = -0.06f;
			transform.localPosition = pos;
		}
		
		if (Input.GetMouseButtonUp(0) && Nebel.ready && (!Nebel.einmal2) && (!Nebel.auto))
		{
			Vector3 pos = transform.localPosition;
			pos.y = 0;
			transform.localPosition = pos;
			StartCoroutine(Nebel.automatic());
		}
	}
}
