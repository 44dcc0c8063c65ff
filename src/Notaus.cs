/*
 * Backspace key-up or a left click plays the animation each time; the first press sets aktiv and
 * clears KontrollNotaus.bereit, and later presses change nothing until Reset clears aktiv.
 */
using System;
using UnityEngine;

[Serializable]
public class Notaus : MonoBehaviour
{
	[NonSerialized]
	public static bool aktiv=false;

	public virtual void Start()
	{
		
	}

	public virtual void Update()
	{
		if (Input.GetKeyUp(KeyCode.Backspace))
		{
			animation.Play();
			if (!aktiv)
			{
				aktiv=true;
				KontrollNotaus.bereit=false;
			}
		}
	}

	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButtonUp(0))
		{
			animation.Play();
			if (!aktiv)
			{
				aktiv=true;
				KontrollNotaus.bereit=false;
			}
		}
	}
}
