/*
 * Holding the left button over the object shrinks its y scale by 0.01 per frame down to about
 * 0.0352; holding the right button grows it up to about 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Rollos : MonoBehaviour
{
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButton(0)) if (!(transform.localScale.y<=0.0352f))
		{
			Vector3 scale = transform.localScale;
			scale.y -= 0.01f;
			transform.localScale = scale;
		}
		if (Input.GetMouseButton(1)) if (!(transform.localScale.y>=1))
		{
			Vector3 scale = transform.localScale;
			scale.y += 0.01f;
			transform.localScale = scale;
		}
	}
}
