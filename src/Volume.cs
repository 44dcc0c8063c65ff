/*
 * Volume knob: holding the left button raises the music volume by 0.008 per frame and turns the
 * knob 2 degrees; the right button lowers it the same way, and each stops at 1 or 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Volume : MonoBehaviour
{
	public GameObject musikobject;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButton(0)) if (!(musikobject.audio.volume>=1))
		{
			Vector3 angles = transform.eulerAngles;
			angles.z -= 2;
			transform.eulerAngles = angles;
			musikobject.audio.volume += 0.008f;
		}
		if (Input.GetMouseButton(1)) if (!(musikobject.audio.volume<=0))
		{
			Vector3 angles = transform.eulerAngles;
			angles.z += 2;
			transform.eulerAngles = angles;
			musikobject.audio.volume -= 0.008f;
		}
	}
}
