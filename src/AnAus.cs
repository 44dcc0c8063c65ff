/*
 * Clicking toggles the static MusikPlayer.playeron flag: left button-up switches it on and shows
 * AN on the lamp, and right button-up switches it off and shows AUS.
 */
using System;
using UnityEngine;

[Serializable]
public class AnAus : MonoBehaviour
{
	public Material AUS;
	public Material AN;
	public GameObject lampe;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButtonUp(0))
		{
			MusikPlayer.playeron= true;
			lampe.renderer.material = AN;
		}
		if (Input.GetMouseButtonUp(1))
		{
			MusikPlayer.playeron= false;
			lampe.renderer.material = AUS;
		}
	}
}
