/*
 * Runs three independent light loops on a set of objects while a rotation switch (posAN or posAUS,
 * set by F2 or the mouse) is on, Steuerung.stellung is 0 and Strobo.pos is false. Update starts
 * programm1, programm2 and programm3 together and records that in aktiv. Any stop condition halts
 * all three at once and writes every object's off material, since the loops leave them at whatever
 * step they had reached. The loops share no state and repeat every 0.15 s, 0.5 s and 0.9 s.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Ruckwand : MonoBehaviour
{
  public bool aktiv = false;
  public Vector3 posAUS;
  public Vector3 posAN;
  public GameObject G1 = null;
  public GameObject G2 = null;
  public GameObject G3 = null;
  public GameObject G4 = null;
  public GameObject G5 = null;
  public GameObject A = null;
  public GameObject B = null;
  public GameObject C = null;
  public GameObject FackelR = null;
  public GameObject FackelG = null;
  public GameObject VulkanR = null;
  public GameObject VulkanO = null;
  public Material R_AUS = null;
  public Material R_AN = null;
  public Material G_AUS = null;
  public Material G_AN = null;
  public Material GR_AUS = null;
  public Material GR_AN = null;
  public Material O_AUS = null;
  public Material O_AN = null;
  public Material W_AUS = null;
  public Material W_AN = null;

  /// <summary>
  /// Puts the switch in the off position, so the effect stays dark until F2 or a click.
  /// </summary>
  public virtual void Start() => transform.localEulerAngles = this.posAUS;

  public virtual void Update()
  {
    // Switching on waits 0.1 s in delay, so the next check in this frame still sees posAUS and
    // does not switch straight back.
    if (Input.GetKeyUp(KeyCode.F2) && transform.localEulerAngles == this.posAUS)
      StartCoroutine(this.delay());
    if (Input.GetKeyUp(KeyCode.F2) && transform.localEulerAngles == this.posAN)
    {
      transform.localEulerAngles = this.posAUS;
      audio.Play();
    }
    // aktiv is set before the starts so the next frame does not launch a second set of loops. A
    // strobe press stops them in the block below; on release, this block starts them again from
    // their first step.
    if (Steuerung.stellung == 0 && !this.aktiv && transform.localEulerAngles == this.posAN && !Strobo.pos)
    {
      this.aktiv = true;
      StartCoroutine(this.programm1());
      StartCoroutine(this.programm2());
      StartCoroutine(this.programm3());
    }
    if (Steuerung.stellung == 0 && transform.localEulerAngles == this.posAN && !this.aktiv && !Strobo.pos && Strobo.repeat)
    {
      this.aktiv = true;
      StartCoroutine(this.programm1());
      StartCoroutine(this.programm2());
      StartCoroutine(this.programm3());
    }
    // By precedence this is three alternatives, each of which also needs aktiv.
    if (Steuerung.stellung == 1 && this.aktiv || transform.localEulerAngles == this.posAUS && this.aktiv || Strobo.pos && this.aktiv)
    {
      StopAllCoroutines();
      this.aktiv = false;
      this.G1.renderer.material = this.GR_AUS;
      this.G2.renderer.material = this.GR_AUS;
      this.G3.renderer.material = this.GR_AUS;
      this.G4.renderer.material = this.GR_AUS;
      this.G5.renderer.material = this.GR_AUS;
      this.A.renderer.material = this.W_AUS;
      this.B.renderer.material = this.W_AUS;
      this.C.renderer.material = this.W_AUS;
      this.FackelR.renderer.material = this.R_AUS;
      this.VulkanR.renderer.material = this.R_AUS;
      this.FackelG.renderer.material = this.G_AUS;
      this.VulkanO.renderer.material = this.O_AUS;
    }
  }

  /// <summary>
  /// Chases the W materials over A, B, C, one 0.05 s step each, so a full turn takes 0.15 s.
  /// </summary>
  public virtual IEnumerator programm1()
  {
    while (true)
    {
      this.A.renderer.material = this.W_AN;
      this.C.renderer.material = this.W_AUS;
      yield return new WaitForSeconds(0.05f);
      this.B.renderer.material = this.W_AN;
      this.A.renderer.material = this.W_AUS;
      yield return new WaitForSeconds(0.05f);
      this.C.renderer.material = this.W_AN;
      this.B.renderer.material = this.W_AUS;
      yield return new WaitForSeconds(0.05f);
    }
  }

  /// <summary>
  /// Starts with all five lit. Then each 0.1 s step darkens exactly one, moving from G1 to G5, so
  /// four stay lit at any time.
  /// </summary>
  public virtual IEnumerator programm2()
  {
    this.G1.renderer.material = this.GR_AN;
    this.G2.renderer.material = this.GR_AN;
    this.G3.renderer.material = this.GR_AN;
    this.G4.renderer.material = this.GR_AN;
    this.G5.renderer.material = this.GR_AN;
    while (true)
    {
      this.G1.renderer.material = this.GR_AUS;
      this.G2.renderer.material = this.GR_AN;
      this.G3.renderer.material = this.GR_AN;
      this.G4.renderer.material = this.GR_AN;
      this.G5.renderer.material = this.GR_AN;
      yield return new WaitForSeconds(0.1f);
      this.G1.renderer.material = this.GR_AN;
      this.G2.renderer.material = this.GR_AUS;
      this.G3.renderer.material = this.GR_AN;
      this.G4.renderer.material = this.GR_AN;
      this.G5.renderer.material = this.GR_AN;
      yield return new WaitForSeconds(0.1f);
      this.G1.renderer.material = this.GR_AN;
      this.G2.renderer.material = this.GR_AN;
      this.G3.renderer.material = this.GR_AUS;
      this.G4.renderer.material = this.GR_AN;
      this.G5.renderer.material = this.GR_AN;
      yield return new WaitForSeconds(0.1f);
      this.G1.renderer.material = this.GR_AN;
      this.G2.renderer.material = this.GR_AN;
      this.G3.renderer.material = this.GR_AN;
      this.G4.renderer.material = this.GR_AUS;
      this.G5.renderer.material = this.GR_AN;
      yield return new WaitForSeconds(0.1f);
      this.G1.renderer.material = this.GR_AN;
      this.G2.renderer.material = this.GR_AN;
      this.G3.renderer.material = this.GR_AN;
      this.G4.renderer.material = this.GR_AN;
      this.G5.renderer.material = this.GR_AUS;
      yield return new WaitForSeconds(0.1f);
    }
  }

  /// <summary>
  /// Three 0.3 s phases: FackelG and VulkanO come on, then the two red ones join them, then all
  /// four go off.
  /// </summary>
  public virtual IEnumerator programm3()
  {
    while (true)
    {
      this.FackelG.renderer.material = this.G_AN;
      this.VulkanO.renderer.material = this.O_AN;
      yield return new WaitForSeconds(0.3f);
      this.FackelR.renderer.material = this.R_AN;
      this.VulkanR.renderer.material = this.R_AN;
      yield return new WaitForSeconds(0.3f);
      this.FackelR.renderer.material = this.R_AUS;
      this.VulkanR.renderer.material = this.R_AUS;
      this.FackelG.renderer.material = this.G_AUS;
      this.VulkanO.renderer.material = this.O_AUS;
      yield return new WaitForSeconds(0.3f);
    }
  }

  /// <summary>
  /// A left button release turns the switch on and a right release turns it off, each with the
  /// click sound.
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
  /// Reached only from the F2 path; the 0.1 s hold is explained in Update.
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
