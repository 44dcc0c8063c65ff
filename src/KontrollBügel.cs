/*
 * Sets this object's material each frame: AN when Bugel.bugelzu is true and Steuerung.stellung is
 * 0, else AUS; the later check overrides with AUS when Bugel.stellung is 1.
 */
using System;
using UnityEngine;

[Serializable]
public class KontrollBügel : MonoBehaviour
{
	public Material AN;
	public Material AUS;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Bugel.bugelzu == true && Steuerung.stellung == 0)
		{
			renderer.material = AN;
		}
		else
		{
			renderer.material = AUS;
		}
		if (Steuerung.stellung == 0 && Bugel.stellung == 1)
		{
			renderer.material = AUS;
		}
	}
}
