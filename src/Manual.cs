/*
 * Hold-to-run button: while the left button is held on it, it sits at y = -0.06 and the static
 * manual flag is set, which Nebel shows as the manual display; pressing also cancels timer mode.
 */
using System;
using UnityEngine;

[Serializable]
public class Manual : MonoBehaviour
{
	[NonSerialized]
	public static bool manual=false;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 pos = transform.localPosition;
			pos.y = -0.06f;
			transform.localPosition = pos;
			manual = true;
			Timer.timer=false;
		}
		
		if (Input.GetMouseButtonUp(0))
		{
			Vector3 pos = transform.localPosition;
			pos.y = 0;
			transform.localPosition = pos;
			manual = false;
		}
	}
}
