/*
 * Plays this object's animation when Y is released or the left button is released over it; if the
 * tracked object sits at height -0.7, sets Schaukel.winkel to 18 and gives both indicators the AUS
 * material.
 */
using System;
using UnityEngine;

[Serializable]
public class j : MonoBehaviour
{
	public GameObject leistung40;
	public GameObject leistung100;
	public Material AUS;
	public Material AN;
	public GameObject plat;
	public float posplat;
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// Refreshed every frame so OnMouseOver, which reads posplat without updating it, checks
		// the same height.
		posplat = plat.transform.position.y;
		if(Input.GetKeyUp("y"))
		{
			animation.Play();
			if(posplat == -0.7f)
			{
				Schaukel.winkel = 18;
				leistung40.renderer.material = AUS;
				leistung100.renderer.material = AUS;
			}
		}
	}
	
	public virtual void OnMouseOver ()
	{	
		if(Input.GetMouseButtonUp(0))
		{
			animation.Play();
			if(posplat == -0.7f)
			{
				Schaukel.winkel = 18;
				leistung40.renderer.material = AUS;
				leistung100.renderer.material = AUS;
			}
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
