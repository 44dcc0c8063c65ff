/*
 * Drives an entrance and an exit, each made of links, rechts and schieber objects with legacy
 * animations, plus an indicator lamp. Each frame the static flags eingang and ausgang are
 * recomputed from whether the matching schieber sits at local z exactly 0. The lamp shows AN only
 * when both flags are true and Steuerung.stellung is 0. Releasing c or v plays that side's three
 * clips forward when its flag is true and backward when it is false, in both cases only while
 * Starten.operate is false.
 */
using System;
using UnityEngine;

[Serializable]
public class KontrollEingang : MonoBehaviour
{
	public Material AN;
	public Material AUS;
	public GameObject links;
	public GameObject rechts;
	public GameObject schieber;
	public GameObject links2;
	public GameObject rechts2;
	public GameObject schieber2;
	[NonSerialized] public static bool eingang = true;
	[NonSerialized] public static bool ausgang = true;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (schieber.transform.localPosition.z == 0)
		{
			eingang = true;
		}
		else
		{
			eingang = false;
		}
		if (schieber2.transform.localPosition.z == 0)
		{
			ausgang = true;
		}
		else
		{
			ausgang = false;
		}
		// Kontrollampen.
		if (Steuerung.stellung == 0 && eingang == true && ausgang == true)
		{
			renderer.material = AN;
		}
		else
		{
			renderer.material = AUS;
		}
		// EINGANG AUF/ZU.
		if (Input.GetKeyUp("c") && eingang && !Starten.operate)
		{
			links.animation["Links"].speed = 1;
			links.animation.Play();
			rechts.animation["Rechts"].speed = 1;
			rechts.animation.Play();
			schieber.animation["Schieber"].speed = 1;
			schieber.animation.Play();
		}
		// The forward branch does not change eingang this frame, so only one c branch runs per
		// release. Setting time to the clip length with speed -1 makes each clip run backward from
		// its end; reversal is refused while rechts has local Y angle 271.24 or more.
		if (Input.GetKeyUp("c") && !eingang)
		{
			if (!(rechts.transform.localEulerAngles.y >= 271.24f) && !Starten.operate)
			{
				links.animation["Links"].speed = -1;
				links.animation["Links"].time = links.animation["Links"].length;
				links.animation.Play();
				rechts.animation["Rechts"].speed = -1;
				rechts.animation["Rechts"].time = rechts.animation["Rechts"].length;
				rechts.animation.Play();
				schieber.animation["Schieber"].speed = -1;
				schieber.animation["Schieber"].time = schieber.animation["Schieber"].length;
				schieber.animation.Play();
			}
		}
		// AUSGANG AUF/ZU.
		if (Input.GetKeyUp("v") && ausgang && !Starten.operate)
		{
			links2.animation["Links2"].speed = 1;
			links2.animation.Play();
			rechts2.animation["Rechts2"].speed = 1;
			rechts2.animation.Play();
			schieber2.animation["Schieber"].speed = 1;
			schieber2.animation.Play();
		}
		if (Input.GetKeyUp("v") && !ausgang)
		{
			// Exit reversal is refused while rechts2 has local Y angle 182.2181 or less; schieber2
			// plays a clip named Schieber, not Schieber2.
			if (!(rechts2.transform.localEulerAngles.y <= 182.2181f) && !Starten.operate)
			{
				links2.animation["Links2"].speed = -1;
				links2.animation["Links2"].time = links2.animation["Links2"].length;
				links2.animation.Play();
				rechts2.animation["Rechts2"].speed = -1;
				rechts2.animation["Rechts2"].time = rechts2.animation["Rechts2"].length;
				rechts2.animation.Play();
				schieber2.animation["Schieber"].speed = -1;
				schieber2.animation["Schieber"].time = schieber2.animation["Schieber"].length;
				schieber2.animation.Play();
			}
		}
	}
}
