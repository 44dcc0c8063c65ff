using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scheibe : MonoBehaviour
{
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseOver()
	{
		// On a press of the button with the pane above 1.103594, the animation plays backwards
		// from its end; at exactly 0 it plays forwards.
		if (Input.GetMouseButtonDown(0)) if (!(transform.localPosition.y <= 1.103594f))
		{
			animation["Scheibe"].speed = -1;
			animation["Scheibe"].time = animation["Scheibe"].length;
			animation.Play();
			StartCoroutine(sound());
		}
		if (Input.GetMouseButtonDown(0)) if (transform.localPosition.y == 0)
		{
			animation["Scheibe"].speed = 1;
			animation.Play();
			StartCoroutine(sound());
		}
	}
	
	/// <summary>
	/// The sound starts half a second after the animation.
	/// </summary>
	public virtual System.Collections.IEnumerator sound()
	{
		yield return new WaitForSeconds(0.5f);
		audio.Play();
	}
}
