/*
 * Power switch for the fog machine: a left click sets the static power flag, turns the object to z
 * = 38.85017 and shows AN on the mesh; a right click clears it, turns back to 0 and shows AUS.
 */
using System;
using UnityEngine;

[Serializable]
public class NebelPower : MonoBehaviour
{
	public Material AN;
	public Material AUS;
	
	[NonSerialized]
	public static bool power=false;
	
	public GameObject mesh;
	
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
			power=true;
			Vector3 angles = transform.localEulerAngles;
			angles.z = 38.85017f;
			transform.localEulerAngles = angles;
			mesh.renderer.material = AN;
		}
		if (Input.GetMouseButtonUp(1))
		{
			power=false;
			Vector3 angles = transform.localEulerAngles;
			angles.z = 0;
			transform.localEulerAngles = angles;
			mesh.renderer.material = AUS;
		}
	}
}
