/*
 * Holds two components, VolDown and VolUp, whose Start and Update methods are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class VolDown : MonoBehaviour
{
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
}

[Serializable]
public class VolUp : MonoBehaviour
{
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
}
