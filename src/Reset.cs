/*
 * Return key-up or a left click plays the animation, clears Notaus.aktiv and sets
 * KontrollNotaus.bereit, so the emergency-stop state can be triggered again.
 */
using System;
using UnityEngine;

[Serializable]
public class Reset : MonoBehaviour
{
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyUp(KeyCode.Return))
		{
			animation.Play();
			Notaus.aktiv=false;
			KontrollNotaus.bereit=true;
		}
	}
	
	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButtonUp(0))
		{
			animation.Play();
			Notaus.aktiv=false;
			KontrollNotaus.bereit=true;
		}
	}
}
