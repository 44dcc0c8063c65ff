/*
 * Each left click while Nebel is ready switches on timer mode and adds one second to count, up to
 * 99; Nebel.automatic counts it down.
 */
using System;
using UnityEngine;

[Serializable]
public class Timer : MonoBehaviour
{
	[NonSerialized]
	public static Boolean timer=false;
	[NonSerialized]
	public static int count=10;
	
	public Nebel Nebel;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseOver()
	{
		
		if (Input.GetMouseButtonUp(0) && Nebel.ready && (count < 99))
		{
			timer = true;
			count+=1;
		}
	}
}
