/*
 * Drives a two-position lever held in the static stellung and mirrors it into a set of animations.
 * The B key and mouse clicks move stellung between 0 and 1, playing the audio source on each
 * change, and Update sets this transform to posZU or posAUF to match. Each frame Update also reads
 * checkbugel's x angle to tell closed (0) from fully open (288). While Steuerung.stellung is 0, it
 * plays clips B1 to B5 forward or backward across the four arrays.
 */
using UnityEngine;
using System.Collections;

public class Bugel : MonoBehaviour
{
	public GameObject[] bugel;
	public GameObject[] bugel2;
	public GameObject[] bugel3;
	public GameObject[] bugel4;
	public Vector3 posAUF;
	public Vector3 posZU;
	/// <summary>
	/// Static, so every Bugel instance shares one lever position; the bounds checks before each
	/// change keep it within 0..1.
	/// </summary>
	public static int stellung;
	public static bool bugelzu=true;
	public bool bugelganzoffen;
	public GameObject checkbugel;
	public GameObject plat;
	
	
	public void Start ()
	{
	}
	
	public void Update ()
	{
		// Exact float comparisons: only an angle of exactly 0 counts as closed and exactly 288 as
		// fully open, so while checkbugel is mid-animation both flags are false.
		if (checkbugel.transform.localEulerAngles.x == 0)
			bugelzu = true;
		else
			bugelzu = false;

		if (checkbugel.transform.localEulerAngles.x == 288)
			bugelganzoffen = true;
		else
			bugelganzoffen = false;
		
		// Forward playback starts only with the lever at 1, the bail closed and plat at height
		// exactly 0. Once checkbugel turns away from 0, bugelzu drops and this block stops firing.
		// Index 5 is read in every array, so all four need at least six entries.
		if (Steuerung.stellung==0){
			if (stellung == 1){
				if (bugelzu){
					if (plat.transform.position.y==0){
					
					//animation bugel down		
					checkbugel.animation["B1"].speed = 1;
					checkbugel.animation.Play();
					bugel[2].animation["B2"].speed = 1;
					bugel[2].animation.Play();
					bugel[3].animation["B3"].speed = 1;
					bugel[3].animation.Play();
					bugel[4].animation["B4"].speed = 1;
					bugel[4].animation.Play();
					bugel[5].animation["B5"].speed = 1;
					bugel[5].animation.Play();
					
					bugel2[1].animation["B1"].speed = 1;
					bugel2[1].animation.Play();
					bugel2[2].animation["B2"].speed = 1;
					bugel2[2].animation.Play();
					bugel2[3].animation["B3"].speed = 1;
					bugel2[3].animation.Play();
					bugel2[4].animation["B4"].speed = 1;
					bugel2[4].animation.Play();
					bugel2[5].animation["B5"].speed = 1;
					bugel2[5].animation.Play();
					
					bugel3[1].animation["B1"].speed = 1;
					bugel3[1].animation.Play();
					bugel3[2].animation["B2"].speed = 1;
					bugel3[2].animation.Play();
					bugel3[3].animation["B3"].speed = 1;
					bugel3[3].animation.Play();
					bugel3[4].animation["B4"].speed = 1;
					bugel3[4].animation.Play();
					bugel3[5].animation["B5"].speed = 1;
					bugel3[5].animation.Play();
					
					
					bugel4[1].animation["B1"].speed = 1;
					bugel4[1].animation.Play();
					bugel4[2].animation["B2"].speed = 1;
					bugel4[2].animation.Play();
					bugel4[3].animation["B3"].speed = 1;
					bugel4[3].animation.Play();
					bugel4[4].animation["B4"].speed = 1;
					bugel4[4].animation.Play();
					bugel4[5].animation["B5"].speed = 1;
					bugel4[5].animation.Play();
				}
			}
		}
	}

		if (Steuerung.stellung==0){
			if (stellung == 0){
					if (bugelganzoffen){
					//animation bugel up		
					checkbugel.animation["B1"].speed = -1;
					// Speed -1 with time set to the clip length runs each clip backward from its
					// end, reversing the forward motion above.
					checkbugel.animation["B1"].time = checkbugel.animation["B1"].length;
					checkbugel.animation.Play();
					bugel[2].animation["B2"].speed = -1;
					bugel[2].animation["B2"].time = bugel[2].animation["B2"].length;
					bugel[2].animation.Play();
					bugel[3].animation["B3"].speed = -1;
					bugel[3].animation["B3"].time = bugel[3].animation["B3"].length;
					bugel[3].animation.Play();
					bugel[4].animation["B4"].speed = -1;
					bugel[4].animation["B4"].time = bugel[4].animation["B4"].length;
					bugel[4].animation.Play();
					bugel[5].animation["B5"].speed = -1;
					bugel[5].animation["B5"].time = bugel[5].animation["B5"].length;
					bugel[5].animation.Play();
					
					bugel2[1].animation["B1"].speed = -1;
					bugel2[1].animation["B1"].time = bugel2[1].animation["B1"].length;
					bugel2[1].animation.Play();
					bugel2[2].animation["B2"].speed = -1;
					bugel2[2].animation["B2"].time = bugel2[2].animation["B2"].length;
					bugel2[2].animation.Play();
					bugel2[3].animation["B3"].speed = -1;
					bugel2[3].animation["B3"].time = bugel2[3].animation["B3"].length;
					bugel2[3].animation.Play();
					bugel2[4].animation["B4"].speed = -1;
					bugel2[4].animation["B4"].time = bugel2[4].animation["B4"].length;
					bugel2[4].animation.Play();
					bugel2[5].animation["B5"].speed = -1;
					bugel2[5].animation["B5"].time = bugel2[5].animation["B5"].length;
					bugel2[5].animation.Play();
					
					bugel3[1].animation["B1"].speed = -1;
					bugel3[1].animation["B1"].time = bugel3[1].animation["B1"].length;
					bugel3[1].animation.Play();
					bugel3[2].animation["B2"].speed = -1;
					bugel3[2].animation["B2"].time = bugel3[2].animation["B2"].length;
					bugel3[2].animation.Play();
					bugel3[3].animation["B3"].speed = -1;
					bugel3[3].animation["B3"].time = bugel3[3].animation["B3"].length;
					bugel3[3].animation.Play();
					bugel3[4].animation["B4"].speed = -1;
					bugel3[4].animation["B4"].time = bugel3[4].animation["B4"].length;
					bugel3[4].animation.Play();
					bugel3[5].animation["B5"].speed = -1;
					bugel3[5].animation["B5"].time = bugel3[5].animation["B5"].length;
					bugel3[5].animation.Play();
					
					
					bugel4[1].animation["B1"].speed = -1;
					bugel4[1].animation["B1"].time = bugel4[1].animation["B1"].length;
					bugel4[1].animation.Play();
					bugel4[2].animation["B2"].speed = -1;
					bugel4[2].animation["B2"].time = bugel4[2].animation["B2"].length;
					bugel4[2].animation.Play();
					bugel4[3].animation["B3"].speed = -1;
					bugel4[3].animation["B3"].time = bugel4[3].animation["B3"].length;
					bugel4[3].animation.Play();
					bugel4[4].animation["B4"].speed = -1;
					bugel4[4].animation["B4"].time = bugel4[4].animation["B4"].length;
					bugel4[4].animation.Play();
					bugel4[5].animation["B5"].speed = -1;
					bugel4[5].animation["B5"].time = bugel4[5].animation["B5"].length;
					bugel4[5].animation.Play();
				}
			}
		}
		
		// Applied every frame, so this transform follows stellung whether it changed by key, click
		// or delay.
		if (stellung == 0)
			transform.localEulerAngles = posZU;
		if (stellung == 1)
			transform.localEulerAngles = posAUF;

// The two B checks form a toggle. At 1, the first starts delay, which lowers stellung only after
// 0.1 s, so the second still sees 1 and does nothing. At 0, only the second fires. Lowering
// stellung immediately here would let the second check raise it straight back.
if (Input.GetKeyUp (KeyCode.B)) //ausschalthebel
				if (stellung > 0)
					StartCoroutine(delay());

if (Input.GetKeyUp (KeyCode.B)) 
				if (stellung < 1) {
					stellung++;
					audio.Play();
					}



	}
	
	/// <summary>
	/// Only fires while the pointer is over this object's collider; right click lowers and left
	/// click raises, each bounded to 0..1.
	/// </summary>
	public void OnMouseOver ()
	{

			
			//raycasts	
			if (Input.GetMouseButtonUp (1)) {
				if (stellung > 0) {
					stellung--;
					audio.Play();
				}
				}
			
			if (Input.GetMouseButtonUp (0)) {
				if (stellung < 1) {
					stellung++;
					audio.Play();
				}
					
				}

	}
	
	/// <summary>
	/// Plays the sound at once but lowers stellung only after 0.1 s, which keeps the second B check
	/// from undoing the change.
	/// </summary>
	public IEnumerator delay() {
	audio.Play();
	yield return new WaitForSeconds(0.1f);
		stellung--;
}
}
