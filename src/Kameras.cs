/*
 * Switches the shown view among eight numbered cameras and three hold-to-show overlay cameras,
 * enabling the AudioListener that pairs with the shown camera. The static index nummer selects the
 * camera: every Update first turns cam[nummer] and listener[nummer] on and the other seven pairs
 * off, but only while pultcam, jinglecam and fogcam are all disabled. PageUp and PageDown then
 * change nummer. Holding Tab, left Alt or left Control swaps the current pair for the matching
 * overlay pair until the key is released. The last part switches cameras 1, 2, 3, 5 and 6 between
 * SmoothLookAt and Schwenken on j and u.
 */
using System;
using UnityEngine;

[Serializable]
public class Kameras : MonoBehaviour
{
	/// <summary>
	/// Parallel to listener: entry i of each forms one view. Both need at least eight entries,
	/// because Update addresses indices 0 to 7 directly.
	/// </summary>
	public Camera[] cam;
	public AudioListener[] listener;
	public Camera pultcam;
	public AudioListener pultlistener;
	public Camera jinglecam;
	public AudioListener jinglelistener;
	public Camera fogcam;
	public AudioListener foglistener;
	/// <summary>
	/// Static, so it is shared by every Kameras instance and readable from other classes; PageUp
	/// and PageDown keep it within 0 to cam.Length - 1, but only 0 to 7 match a branch below.
	/// </summary>
	[NonSerialized] public static int nummer = 0;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The overlay checks make these blocks skip while an overlay is shown; without them the
		// next frame would turn cam[nummer] back on while the overlay camera is still enabled.
		if (nummer == 0 && !pultcam.enabled && !jinglecam.enabled && !fogcam.enabled)
		{
			cam[0].enabled = true;
			cam[1].enabled = false;
			cam[2].enabled = false;
			cam[3].enabled = false;
			cam[4].enabled = false;
			cam[5].enabled = false;
			cam[6].enabled = false;
			cam[7].enabled = false;
			listener[0].enabled = true;
			listener[1].enabled = false;
			listener[2].enabled = false;
			listener[3].enabled = false;
			listener[4].enabled = false;
			listener[5].enabled = false;
			listener[6].enabled = false;
			listener[7].enabled = false;
		}
		if (nummer == 1 && !pultcam.enabled && !jinglecam.enabled && !fogcam.enabled)
		{
			cam[0].enabled = false;
			cam[1].enabled = true;
			cam[2].enabled = false;
			cam[3].enabled = false;
			cam[4].enabled = false;
			cam[5].enabled = false;
			cam[6].enabled = false;
			cam[7].enabled = false;
			listener[0].enabled = false;
			listener[1].enabled = true;
			listener[2].enabled = false;
			listener[3].enabled = false;
			listener[4].enabled = false;
			listener[5].enabled = false;
			listener[6].enabled = false;
			listener[7].enabled = false;
		}
		if (nummer == 2 && !pultcam.enabled && !jinglecam.enabled && !fogcam.enabled)
		{
			cam[0].enabled = false;
			cam[1].enabled = false;
			cam[2].enabled = true;
			cam[3].enabled = false;
			cam[4].enabled = false;
			cam[5].enabled = false;
			cam[6].enabled = false;
			cam[7].enabled = false;
			listener[0].enabled = false;
			listener[1].enabled = false;
			listener[2].enabled = true;
			listener[3].enabled = false;
			listener[4].enabled = false;
			listener[5].enabled = false;
			listener[6].enabled = false;
			listener[7].enabled = false;
		}
		if (nummer == 3 && !pultcam.enabled && !jinglecam.enabled && !fogcam.enabled)
		{
			cam[0].enabled = false;
			cam[1].enabled = false;
			cam[2].enabled = false;
			cam[3].enabled = true;
			cam[4].enabled = false;
			cam[5].enabled = false;
			cam[6].enabled = false;
			cam[7].enabled = false;
			listener[0].enabled = false;
			listener[1].enabled = false;
			listener[2].enabled = false;
			listener[3].enabled = true;
			listener[4].enabled = false;
			listener[5].enabled = false;
			listener[6].enabled = false;
			listener[7].enabled = false;
		}
		if (nummer == 4 && !pultcam.enabled && !jinglecam.enabled && !fogcam.enabled)
		{
			cam[0].enabled = false;
			cam[1].enabled = false;
			cam[2].enabled = false;
			cam[3].enabled = false;
			cam[4].enabled = true;
			cam[5].enabled = false;
			cam[6].enabled = false;
			cam[7].enabled = false;
			listener[0].enabled = false;
			listener[1].enabled = false;
			listener[2].enabled = false;
			listener[3].enabled = false;
			listener[4].enabled = true;
			listener[5].enabled = false;
			listener[6].enabled = false;
			listener[7].enabled = false;
		}
		if (nummer == 5 && !pultcam.enabled && !jinglecam.enabled && !fogcam.enabled)
		{
			cam[0].enabled = false;
			cam[1].enabled = false;
			cam[2].enabled = false;
			cam[3].enabled = false;
			cam[4].enabled = false;
			cam[5].enabled = true;
			cam[6].enabled = false;
			cam[7].enabled = false;
			listener[0].enabled = false;
			listener[1].enabled = false;
			listener[2].enabled = false;
			listener[3].enabled = false;
			listener[4].enabled = false;
			listener[5].enabled = true;
			listener[6].enabled = false;
			listener[7].enabled = false;
		}
		if (nummer == 6 && !pultcam.enabled && !jinglecam.enabled && !fogcam.enabled)
		{
			cam[0].enabled = false;
			cam[1].enabled = false;
			cam[2].enabled = false;
			cam[3].enabled = false;
			cam[4].enabled = false;
			cam[5].enabled = false;
			cam[6].enabled = true;
			cam[7].enabled = false;
			listener[0].enabled = false;
			listener[1].enabled = false;
			listener[2].enabled = false;
			listener[3].enabled = false;
			listener[4].enabled = false;
			listener[5].enabled = false;
			listener[6].enabled = true;
			listener[7].enabled = false;
		}
		if (nummer == 7 && !pultcam.enabled && !jinglecam.enabled && !fogcam.enabled)
		{
			cam[0].enabled = false;
			cam[1].enabled = false;
			cam[2].enabled = false;
			cam[3].enabled = false;
			cam[4].enabled = false;
			cam[5].enabled = false;
			cam[6].enabled = false;
			cam[7].enabled = true;
			listener[0].enabled = false;
			listener[1].enabled = false;
			listener[2].enabled = false;
			listener[3].enabled = false;
			listener[4].enabled = false;
			listener[5].enabled = false;
			listener[6].enabled = false;
			listener[7].enabled = true;
		}
		// Changes to nummer take effect on the next frame, since the selection blocks above
		// already ran. Example: with eight cameras and nummer 7, PageUp is ignored; with nummer 2,
		// a PageUp release sets 3 and the next Update enables cam[3] and listener[3].
		if (Input.GetKeyUp(KeyCode.PageUp) && nummer < cam.Length - 1)
		{
			nummer += 1;
		}
		if (Input.GetKeyUp(KeyCode.PageDown) && nummer > 0)
		{
			nummer -= 1;
		}
		//COCKPIT
		if (Input.GetKeyDown("tab"))
		{
			cam[nummer].enabled = false;
			pultcam.enabled = true;
			listener[nummer].enabled = false;
			pultlistener.enabled = true;
		}
		if (Input.GetKeyUp("tab"))
		{
			cam[nummer].enabled = true;
			listener[nummer].enabled = true;
			pultcam.enabled = false;
			pultlistener.enabled = false;
		}
		//JINGLE
		if (Input.GetKeyDown(KeyCode.LeftAlt))
		{
			cam[nummer].enabled = false;
			jinglecam.enabled = true;
			listener[nummer].enabled = false;
			jinglelistener.enabled = true;
		}
		if (Input.GetKeyUp(KeyCode.LeftAlt))
		{
			cam[nummer].enabled = true;
			listener[nummer].enabled = true;
			jinglecam.enabled = false;
			jinglelistener.enabled = false;
		}
		//FOG
		if (Input.GetKeyDown(KeyCode.LeftControl))
		{
			cam[nummer].enabled = false;
			fogcam.enabled = true;
			listener[nummer].enabled = false;
			foglistener.enabled = true;
		}

		if (Input.GetKeyUp(KeyCode.LeftControl))
		{
			cam[nummer].enabled = true;
			listener[nummer].enabled = true;
			fogcam.enabled = false;
			foglistener.enabled = false;
		}
		//SCHWENKEN

		SmoothLookAt Look1 = (SmoothLookAt)cam[1].GetComponent("SmoothLookAt");
		SmoothLookAt Look2 = (SmoothLookAt)cam[2].GetComponent("SmoothLookAt");
		SmoothLookAt Look3 = (SmoothLookAt)cam[3].GetComponent("SmoothLookAt");
		SmoothLookAt Look5 = (SmoothLookAt)cam[5].GetComponent("SmoothLookAt");
		SmoothLookAt Look6 = (SmoothLookAt)cam[6].GetComponent("SmoothLookAt");

		Schwenken Sch1 = (Schwenken)cam[1].GetComponent("Schwenken");
		Schwenken Sch2 = (Schwenken)cam[2].GetComponent("Schwenken");
		Schwenken Sch3 = (Schwenken)cam[3].GetComponent("Schwenken");
		Schwenken Sch5 = (Schwenken)cam[5].GetComponent("Schwenken");
		Schwenken Sch6 = (Schwenken)cam[6].GetComponent("Schwenken");

		// Pressing j hands these cameras from SmoothLookAt to Schwenken; the switch back happens
		// only when u is released, not when j is released.
		if (Input.GetKeyDown("j"))
		{
			Look1.enabled = false;
			Look2.enabled = false;
			Look3.enabled = false;
			Look5.enabled = false;
			Look6.enabled = false;
			Sch1.enabled = true;
			Sch2.enabled = true;
			Sch3.enabled = true;
			Sch5.enabled = true;
			Sch6.enabled = true;
		}
		if (Input.GetKeyUp("u"))
		{
			Look1.enabled = true;
			Look2.enabled = true;
			Look3.enabled = true;
			Look5.enabled = true;
			Look6.enabled = true;
			Sch1.enabled = false;
			Sch2.enabled = false;
			Sch3.enabled = false;
			Sch5.enabled = false;
			Sch6.enabled = false;
		}
	}
}
