/*
 * Animates the five objects K to A and a second group A1, B, C while a rotation switch (posAN or
 * posAUS, set by F1 or the mouse) is on and Steuerung.stellung is 0. The five run through
 * programm1, programm2 and programm3 in a fixed rotation. Update hands off between them by
 * watching the timer field, which each program resets and counts, while lichtwechsel1 chases A1,
 * B, C alongside. While Strobo.pos is true, the flashing programm4 replaces everything. onetime
 * marks that state until Strobo's release lets Update restart the normal programs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Logo : MonoBehaviour
{
  public Material AN = null;
  public Material AUS = null;
  public GameObject K = null;
  public GameObject O = null;
  public GameObject N = null;
  public GameObject G = null;
  public GameObject A = null;
  public Material AUS2 = null;
  public Material AN2 = null;
  public GameObject A1 = null;
  public GameObject B = null;
  public GameObject C = null;
  /// <summary>
  /// Step length in seconds for programm1 and programm2. At the default of 5, one programm1 pass
  /// waits 20 times, so it lasts 20 × 5 = 100 s.
  /// </summary>
  public float zeit = 5f;
  public bool aktiv = false;
  /// <summary>
  /// Hand-off counter. Each of programm1 to programm3 sets it to 0 when it starts and counts it
  /// toward the value Update waits for: 5, -10 or 40.
  /// </summary>
  public int timer = 0;
  public Vector3 posAUS;
  public Vector3 posAN;
  /// <summary>
  /// True while programm4 runs after a strobe press. It keeps the strobe block from restarting
  /// programm4 every frame, and it lets the repeat block run once after the release.
  /// </summary>
  public bool onetime = false;

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
    // Switching on waits 0.1 s in delay, so the check below still sees posAUS in this frame and
    // does not switch straight back.
    if (Input.GetKeyUp(KeyCode.F1) && transform.localEulerAngles == this.posAUS)
      StartCoroutine(this.delay());
    if (Input.GetKeyUp(KeyCode.F1) && transform.localEulerAngles == this.posAN)
    {
      transform.localEulerAngles = this.posAUS;
      audio.Play();
    }
    // Unlike the other switches, this start does not check Strobo.pos; if it is true, the strobe
    // block below takes over in the same frame.
    if (Steuerung.stellung == 0 && !this.aktiv && transform.localEulerAngles == this.posAN)
    {
      this.aktiv = true;
      StartCoroutine(this.programm1());
      StartCoroutine(this.lichtwechsel1());
    }
    // Strobo sets repeat when the strobe is released. With onetime still true, this restarts the
    // normal programs from programm1 and clears onetime, so it runs once per release.
    if (Steuerung.stellung == 0 && transform.localEulerAngles == this.posAN && this.onetime && !Strobo.pos && Strobo.repeat)
    {
      StopAllCoroutines();
      this.onetime = false;
      StartCoroutine(this.programm1());
      StartCoroutine(this.lichtwechsel1());
    }
    // By precedence this is two alternatives, each needing aktiv. Besides stopping, it writes AUS
    // and AUS2 once, because the programs leave the objects at whatever step they had reached.
    if (Steuerung.stellung == 1 && this.aktiv || transform.localEulerAngles == this.posAUS && this.aktiv)
    {
      StopAllCoroutines();
      this.aktiv = false;
      this.K.renderer.material = this.AUS;
      this.O.renderer.material = this.AUS;
      this.N.renderer.material = this.AUS;
      this.G.renderer.material = this.AUS;
      this.A.renderer.material = this.AUS;
      this.A1.renderer.material = this.AUS2;
      this.B.renderer.material = this.AUS2;
      this.C.renderer.material = this.AUS2;
    }
    // Stopping everything first lets programm4 own all eight objects; onetime keeps this from
    // firing again on the next frame.
    if (Strobo.pos && this.aktiv && !this.onetime)
    {
      this.onetime = true;
      StopAllCoroutines();
      StartCoroutine("programm4");
    }
    // timer reaches 5 only when programm1 finishes its fifth pass. programm2 sets timer to 0
    // inside StartCoroutine before its first wait, so this branch fires once per hand-off.
    // StopCoroutine by name affects only a programm1 that was started by name, as the one at the
    // 40 hand-off is.
    if (this.timer == 5)
    {
      StopCoroutine("programm1");
      StartCoroutine("programm2");
    }
    // programm2 counts down by one per ten-step pass, so -10 arrives after 10 passes, before its
    // own -20 limit. It can be stopped by name because it was started by name.
    if (this.timer == -10)
    {
      StopCoroutine("programm2");
      StartCoroutine("programm3");
    }
    // programm3 adds 2 per 0.2 s pass, so 40 arrives after 20 passes, about 4 s, and the rotation
    // returns to programm1. programm4 holds timer at 0, so none of these hand-offs fire during a
    // strobe.
    if (this.timer != 40)
      return;
    StopCoroutine("programm3");
    StartCoroutine("programm1");
  }

  /// <summary>
  /// Lights K through A one after another in a pattern of 20 waits of zeit, then counts one pass.
  /// After the fifth pass the loop ends and Update moves on to programm2.
  /// </summary>
  public virtual IEnumerator programm1()
  {
    this.timer = 0;
    while (this.timer < 5)
    {
      this.A.renderer.material = this.AUS;
      this.K.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.K.renderer.material = this.AUS;
      this.O.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.O.renderer.material = this.AUS;
      this.N.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.N.renderer.material = this.AUS;
      this.G.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.G.renderer.material = this.AUS;
      this.A.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.K.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.K.renderer.material = this.AUS;
      this.O.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.O.renderer.material = this.AUS;
      this.N.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.N.renderer.material = this.AUS;
      this.G.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.K.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.K.renderer.material = this.AUS;
      this.O.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.O.renderer.material = this.AUS;
      this.N.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.K.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.K.renderer.material = this.AUS;
      this.O.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.K.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.A.renderer.material = this.AUS;
      yield return new WaitForSeconds(this.zeit);
      this.G.renderer.material = this.AUS;
      yield return new WaitForSeconds(this.zeit);
      this.N.renderer.material = this.AUS;
      yield return new WaitForSeconds(this.zeit);
      this.O.renderer.material = this.AUS;
      yield return new WaitForSeconds(this.zeit);
      this.K.renderer.material = this.AUS;
      yield return new WaitForSeconds(this.zeit);
      this.timer++;
    }
  }

  /// <summary>
  /// A ten-step chase forward and back across the five letters, each step zeit long. timer goes 0,
  /// -1, -2, and Update stops this at -10.
  /// </summary>
  public virtual IEnumerator programm2()
  {
    this.timer = 0;
    while (this.timer > -20)
    {
      this.K.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.O.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.K.renderer.material = this.AUS;
      this.N.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.O.renderer.material = this.AUS;
      this.G.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.N.renderer.material = this.AUS;
      this.A.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.G.renderer.material = this.AUS;
      this.A.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.G.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.A.renderer.material = this.AUS;
      this.N.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.G.renderer.material = this.AUS;
      this.O.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.N.renderer.material = this.AUS;
      this.K.renderer.material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      this.O.renderer.material = this.AUS;
      this.timer--;
    }
  }

  /// <summary>
  /// Swaps two fixed groups of letters every 0.1 s.
  /// </summary>
  public virtual IEnumerator programm3()
  {
    this.timer = 0;
    while (this.timer < 40)
    {
      this.O.renderer.material = this.AUS;
      this.G.renderer.material = this.AUS;
      this.K.renderer.material = this.AN;
      this.N.renderer.material = this.AN;
      this.A.renderer.material = this.AN;
      yield return new WaitForSeconds(0.1f);
      this.O.renderer.material = this.AN;
      this.G.renderer.material = this.AN;
      this.K.renderer.material = this.AUS;
      this.N.renderer.material = this.AUS;
      this.A.renderer.material = this.AUS;
      yield return new WaitForSeconds(0.1f);
      this.timer += 2;
    }
  }

  /// <summary>
  /// Runs until StopAllCoroutines. All five letters flash in opposite phase to the A1, B, C group
  /// every 0.08 s, a 0.16 s cycle.
  /// </summary>
  public virtual IEnumerator programm4()
  {
    this.timer = 0;
    while (true)
    {
      this.K.renderer.material = this.AN;
      this.O.renderer.material = this.AN;
      this.N.renderer.material = this.AN;
      this.G.renderer.material = this.AN;
      this.A.renderer.material = this.AN;
      this.A1.renderer.material = this.AUS2;
      this.B.renderer.material = this.AUS2;
      this.C.renderer.material = this.AUS2;
      yield return new WaitForSeconds(0.08f);
      this.K.renderer.material = this.AUS;
      this.O.renderer.material = this.AUS;
      this.N.renderer.material = this.AUS;
      this.G.renderer.material = this.AUS;
      this.A.renderer.material = this.AUS;
      this.A1.renderer.material = this.AN2;
      this.B.renderer.material = this.AN2;
      this.C.renderer.material = this.AN2;
      yield return new WaitForSeconds(0.08f);
    }
  }

  /// <summary>
  /// Runs beside programm1 to programm3, and their stops by name do not touch it; only
  /// StopAllCoroutines ends it. It is a three-step chase over A1, B, C with AN2 and AUS2, 0.05 s
  /// per step.
  /// </summary>
  public virtual IEnumerator lichtwechsel1()
  {
    while (true)
    {
      this.A1.renderer.material = this.AN2;
      this.C.renderer.material = this.AUS2;
      yield return new WaitForSeconds(0.05f);
      this.B.renderer.material = this.AN2;
      this.A1.renderer.material = this.AUS2;
      yield return new WaitForSeconds(0.05f);
      this.C.renderer.material = this.AN2;
      this.B.renderer.material = this.AUS2;
      yield return new WaitForSeconds(0.05f);
    }
  }

  /// <summary>
  /// A left button release turns the switch on and a right release turns it off, each with the
  /// click sound; acting on button-up keeps each click to one change.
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
  /// Reached only from the F1 path; the 0.1 s hold is explained in Update.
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
