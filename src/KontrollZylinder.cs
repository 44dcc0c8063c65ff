/*
 * Lamp that shows AN only while the static io flag is set and Steuerung.stellung is 0, checked
 * every frame, and AUS otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class KontrollZylinder : MonoBehaviour
{
	public Material AN;
	public Material AUS;
	
	[NonSerialized]
	public static bool io=true;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if (io && (Steuerung.stellung == 0))
		{
			renderer.material = AN;
		}
		else
		{
			renderer.material = AUS;
		}
	}
}
