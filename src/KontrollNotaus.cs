/*
 * Lamp that shows AN only while KontrollNotaus.bereit is set and Steuerung.stellung is 0, and AUS
 * otherwise; Notaus clears bereit and Reset sets it again.
 */
using System;
using UnityEngine;

[Serializable]
public class KontrollNotaus : MonoBehaviour
{
	public Material AN;
	public Material AUS;
	
	[NonSerialized]
	public static bool bereit=true;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if (bereit && (Steuerung.stellung == 0))
		{
			renderer.material = AN;
		}
		else
		{
			renderer.material = AUS;
		}
		
	}
}
