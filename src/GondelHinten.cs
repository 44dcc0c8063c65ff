/*
 * Drives twelve objects and a bank of spot lights from a two-position switch: this object's own
 * local rotation, posAN or posAUS, set by F5 or mouse clicks and read back each frame, is the
 * switch state. Update starts the looping programm1 chase when Steuerung.stellung is 0, the switch
 * is at posAN and Strobo.pos is false. It stops the chase when Steuerung.stellung is 1, the switch
 * returns to posAUS or Strobo.pos turns true. Each frame, the static spots flag together with
 * Dropdown.spots_m decides whether the lights and spot materials are on or everything is reset to
 * AUS.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GondelHinten : MonoBehaviour
{
  public Material AUS = null;
  public Material AN = null;
  public GameObject A = null;
  public GameObject B = null;
  public GameObject C = null;
  public GameObject A2 = null;
  public GameObject B2 = null;
  public GameObject C2 = null;
  public GameObject A3 = null;
  public GameObject B3 = null;
  public GameObject C3 = null;
  public GameObject A4 = null;
  public GameObject B4 = null;
  public GameObject C4 = null;
  public bool aktiv = false;
  public Vector3 posAUS;
  public Vector3 posAN;
  public GameObject[] gondelspots = null;
  public GameObject[] gondelspotmats = null;
  public Material spotan = null;
  public Material spotaus = null;
  /// <summary>
  /// Static, so one value is shared by every GondelHinten; a stop in any one instance clears it for
  /// all of them.
  /// </summary>
  [NonSerialized]
  public static bool spots = true;

  public virtual void Start()
  {
    // Every test in Update compares the rotation for equality with posAUS or posAN, so both must
    // be stored in the form localEulerAngles reads back (components from 0 to 360); this puts the
    // switch in a known off state.
    transform.localEulerAngles = this.posAUS;
  }

  public virtual void Update()
  {
    // Switching on goes through delay, so the rotation changes only 0.1 s later; the next check in
    // this same frame still sees posAUS and does not turn the switch straight back off.
    if (Input.GetKeyUp(KeyCode.F5) && transform.localEulerAngles == this.posAUS)
      StartCoroutine(this.delay());
    if (Input.GetKeyUp(KeyCode.F5) && transform.localEulerAngles == this.posAN)
    {
      transform.localEulerAngles = this.posAUS;
      audio.Play();
    }
    // Setting aktiv before starting programm1 keeps this block from starting a second copy next
    // frame. A strobe press clears aktiv in the stop block below, so once Strobo.pos is false
    // again this block starts programm1 from its first step.
    if (Steuerung.stellung == 0 && !this.aktiv && transform.localEulerAngles == this.posAN && !Strobo.pos)
    {
      this.aktiv = true;
      if (Dropdown.spots_m)
        GondelHinten.spots = true;
      StartCoroutine(this.programm1());
    }
    if (Steuerung.stellung == 0 && transform.localEulerAngles == this.posAN && !this.aktiv && !Strobo.pos && Strobo.repeat)
    {
      this.aktiv = true;
      if (Dropdown.spots_m)
        GondelHinten.spots = true;
      StartCoroutine(this.programm1());
    }
    // && binds tighter than ||, so this reads as three alternatives, each of which also needs
    // aktiv: Steuerung.stellung 1, the switch back at posAUS, or Strobo.pos true.
    if (Steuerung.stellung == 1 && this.aktiv || transform.localEulerAngles == this.posAUS && this.aktiv || Strobo.pos && this.aktiv)
    {
      StopAllCoroutines();
      this.aktiv = false;
      GondelHinten.spots = false;
    }
    // Evaluated every frame, not only on change. gondelspots needs at least 20 entries and
    // gondelspotmats at least 4, or the indexing throws.
    if (Dropdown.spots_m && GondelHinten.spots && Steuerung.stellung == 0 && transform.localEulerAngles == this.posAN)
    {
      this.gondelspots[0].light.enabled = true;
      this.gondelspots[1].light.enabled = true;
      this.gondelspots[2].light.enabled = true;
      this.gondelspots[3].light.enabled = true;
      this.gondelspots[4].light.enabled = true;
      this.gondelspots[5].light.enabled = true;
      this.gondelspots[6].light.enabled = true;
      this.gondelspots[7].light.enabled = true;
      this.gondelspots[8].light.enabled = true;
      this.gondelspots[9].light.enabled = true;
      this.gondelspots[10].light.enabled = true;
      this.gondelspots[11].light.enabled = true;
      this.gondelspots[12].light.enabled = true;
      this.gondelspots[13].light.enabled = true;
      this.gondelspots[14].light.enabled = true;
      this.gondelspots[15].light.enabled = true;
      this.gondelspots[16].light.enabled = true;
      this.gondelspots[17].light.enabled = true;
      this.gondelspots[18].light.enabled = true;
      this.gondelspots[19].light.enabled = true;
      this.gondelspotmats[0].renderer.material = this.spotan;
      this.gondelspotmats[1].renderer.material = this.spotan;
      this.gondelspotmats[2].renderer.material = this.spotan;
      this.gondelspotmats[3].renderer.material = this.spotan;
    }
    else
    {
      // Whenever the condition above fails, this branch rewrites all twelve objects to AUS and
      // switches the lights off again, on every frame.
      this.A.renderer.material = this.AUS;
      this.B.renderer.material = this.AUS;
      this.C.renderer.material = this.AUS;
      this.A2.renderer.material = this.AUS;
      this.B2.renderer.material = this.AUS;
      this.C2.renderer.material = this.AUS;
      this.A3.renderer.material = this.AUS;
      this.B3.renderer.material = this.AUS;
      this.C3.renderer.material = this.AUS;
      this.A4.renderer.material = this.AUS;
      this.B4.renderer.material = this.AUS;
      this.C4.renderer.material = this.AUS;
      this.gondelspots[0].light.enabled = false;
      this.gondelspots[1].light.enabled = false;
      this.gondelspots[2].light.enabled = false;
      this.gondelspots[3].light.enabled = false;
      this.gondelspots[4].light.enabled = false;
      this.gondelspots[5].light.enabled = false;
      this.gondelspots[6].light.enabled = false;
      this.gondelspots[7].light.enabled = false;
      this.gondelspots[8].light.enabled = false;
      this.gondelspots[9].light.enabled = false;
      this.gondelspots[10].light.enabled = false;
      this.gondelspots[11].light.enabled = false;
      this.gondelspots[12].light.enabled = false;
      this.gondelspots[13].light.enabled = false;
      this.gondelspots[14].light.enabled = false;
      this.gondelspots[15].light.enabled = false;
      this.gondelspots[16].light.enabled = false;
      this.gondelspots[17].light.enabled = false;
      this.gondelspots[18].light.enabled = false;
      this.gondelspots[19].light.enabled = false;
      this.gondelspotmats[0].renderer.material = this.spotaus;
      this.gondelspotmats[1].renderer.material = this.spotaus;
      this.gondelspotmats[2].renderer.material = this.spotaus;
      this.gondelspotmats[3].renderer.material = this.spotaus;
    }
  }

  /// <summary>
  /// A three-step chase repeated until stopped. Each step lights the next of A, B, C and the same
  /// letter in the 2, 3 and 4 sets, and darkens the one before. Steps are 0.05 s apart, so a full
  /// turn takes 0.15 s. On the first step, B and its counterparts keep whatever material they
  /// already had.
  /// </summary>
  public virtual IEnumerator programm1()
  {
    while (true)
    {
      this.A.renderer.material = this.AN;
      this.C.renderer.material = this.AUS;
      this.A2.renderer.material = this.AN;
      this.C2.renderer.material = this.AUS;
      this.A3.renderer.material = this.AN;
      this.C3.renderer.material = this.AUS;
      this.A4.renderer.material = this.AN;
      this.C4.renderer.material = this.AUS;
      yield return new WaitForSeconds(0.05f);
      this.B.renderer.material = this.AN;
      this.A.renderer.material = this.AUS;
      this.B2.renderer.material = this.AN;
      this.A2.renderer.material = this.AUS;
      this.B3.renderer.material = this.AN;
      this.A3.renderer.material = this.AUS;
      this.B4.renderer.material = this.AN;
      this.A4.renderer.material = this.AUS;
      yield return new WaitForSeconds(0.05f);
      this.C.renderer.material = this.AN;
      this.B.renderer.material = this.AUS;
      this.C2.renderer.material = this.AN;
      this.B2.renderer.material = this.AUS;
      this.C3.renderer.material = this.AN;
      this.B3.renderer.material = this.AUS;
      this.C4.renderer.material = this.AN;
      this.B4.renderer.material = this.AUS;
      yield return new WaitForSeconds(0.05f);
    }
  }

  /// <summary>
  /// Called each frame while the pointer is over this object's collider; the button-up tests make
  /// each click act once. A left release turns the switch on at once, a right release turns it off,
  /// and each plays the attached AudioSource.
  /// </summary>
  public virtual void OnMouseOver()
  {
    if (Input.GetMouseButtonUp(0))
    {
      transform.localEulerAngles = this.posAN;
      audio.Play();
    }
    if (Input.GetMouseButtonUp(1))
    {
      transform.localEulerAngles = this.posAUS;
      audio.Play();
    }
  }

  /// <summary>
  /// Reached only from the F5 path; it holds the rotation change back by 0.1 s for the reason given
  /// in Update.
  /// </summary>
  public virtual IEnumerator delay()
  {
    yield return new WaitForSeconds(0.1f);
    transform.localEulerAngles = this.posAN;
    audio.Play();
  }

  public virtual void Main()
  {
  }
}
