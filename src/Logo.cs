using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Switch for the logo letters (F1 or mouse): cycles three letter patterns through timer values
/// while a side chase runs, and flashes everything while the strobe is held.
/// </summary>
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
  public float zeit = 5f;
  public bool aktiv = false;
  /// <summary>
  /// Shared between the pattern coroutines and Update: each program resets it and steps it towards
  /// the value Update watches for, which hands over to the next program.
  /// </summary>
  public int timer = 0;
  public Vector3 posAUS;
  public Vector3 posAN;
  public bool onetime = false;

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
    bool flag = true;
    if (Input.GetKeyUp(KeyCode.F1) && ((Component) this).transform.localEulerAngles == this.posAUS)
      ((MonoBehaviour) this).StartCoroutine(this.delay());
    if (Input.GetKeyUp(KeyCode.F1) && ((Component) this).transform.localEulerAngles == this.posAN)
    {
      ((Component) this).transform.localEulerAngles = (Vector3) this.posAUS;
      ((Component) this).audio.Play();
    }
    if ((int) Steuerung.stellung == 0 && !this.aktiv && ((Component) this).transform.localEulerAngles == this.posAN)
    {
      this.aktiv = true;
      ((MonoBehaviour) this).StartCoroutine(this.programm1());
      ((MonoBehaviour) this).StartCoroutine(this.lichtwechsel1());
    }
    // After the strobe is released, onetime marks that programm4 replaced the normal programs;
    // those are restarted here once.
    if ((int) Steuerung.stellung == 0 && ((Component) this).transform.localEulerAngles == this.posAN && this.onetime && !Strobo.pos && Strobo.repeat == flag)
    {
      ((MonoBehaviour) this).StopAllCoroutines();
      this.onetime = false;
      ((MonoBehaviour) this).StartCoroutine(this.programm1());
      ((MonoBehaviour) this).StartCoroutine(this.lichtwechsel1());
    }
    // Unlike the other switches, the strobe does not clear aktiv here; this is needed so the
    // strobe branch below can still see aktiv.
    if ((int) Steuerung.stellung == 1 && this.aktiv || ((Component) this).transform.localEulerAngles == this.posAUS && this.aktiv)
    {
      ((MonoBehaviour) this).StopAllCoroutines();
      this.aktiv = false;
      ((Renderer) this.K.renderer).material = this.AUS;
      ((Renderer) this.O.renderer).material = this.AUS;
      ((Renderer) this.N.renderer).material = this.AUS;
      ((Renderer) this.G.renderer).material = this.AUS;
      ((Renderer) this.A.renderer).material = this.AUS;
      ((Renderer) this.A1.renderer).material = this.AUS2;
      ((Renderer) this.B.renderer).material = this.AUS2;
      ((Renderer) this.C.renderer).material = this.AUS2;
    }
    if (Strobo.pos == flag && this.aktiv && !this.onetime)
    {
      // onetime keeps the flash from restarting every frame while the strobe is held.
      this.onetime = true;
      ((MonoBehaviour) this).StopAllCoroutines();
      ((MonoBehaviour) this).StartCoroutine("programm4");
    }
    // Hand-offs: programm1 ends at timer 5, programm2 at -10, programm3 at 40. StopCoroutine by
    // name only stops coroutines started by name, so programm1 started directly as an IEnumerator
    // keeps running.
    if (this.timer == 5)
    {
      ((MonoBehaviour) this).StopCoroutine("programm1");
      ((MonoBehaviour) this).StartCoroutine("programm2");
    }
    if (this.timer == -10)
    {
      ((MonoBehaviour) this).StopCoroutine("programm2");
      ((MonoBehaviour) this).StartCoroutine("programm3");
    }
    // Update checks these values every frame, so a timer parked on 5, -10 or 40 restarts the next
    // program again and again until the new program resets timer to 0.
    if (this.timer != 40)
      return;
    ((MonoBehaviour) this).StopCoroutine("programm3");
    ((MonoBehaviour) this).StartCoroutine("programm1");
  }

  public virtual IEnumerator programm1()
  {
    this.timer = 0;
    // Each pass takes 21 waits of zeit; with the default 5 s that is 105 s, so reaching timer 5
    // takes about 525 s.
    while (this.timer < 5)
    {
      ((Renderer) this.A.renderer).material = this.AUS;
      ((Renderer) this.K.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.K.renderer).material = this.AUS;
      ((Renderer) this.O.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.O.renderer).material = this.AUS;
      ((Renderer) this.N.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.N.renderer).material = this.AUS;
      ((Renderer) this.G.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.G.renderer).material = this.AUS;
      ((Renderer) this.A.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.K.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.K.renderer).material = this.AUS;
      ((Renderer) this.O.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.O.renderer).material = this.AUS;
      ((Renderer) this.N.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.N.renderer).material = this.AUS;
      ((Renderer) this.G.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.K.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.K.renderer).material = this.AUS;
      ((Renderer) this.O.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.O.renderer).material = this.AUS;
      ((Renderer) this.N.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.K.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.K.renderer).material = this.AUS;
      ((Renderer) this.O.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.K.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.A.renderer).material = this.AUS;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.G.renderer).material = this.AUS;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.N.renderer).material = this.AUS;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.O.renderer).material = this.AUS;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.K.renderer).material = this.AUS;
      yield return new WaitForSeconds(this.zeit);
      this.timer++;
    }
  }

  public virtual IEnumerator programm2()
  {
    this.timer = 0;
    // The loop would run to -20, but Update switches away at -10, after ten passes of ten waits.
    while (this.timer > -20)
    {
      ((Renderer) this.K.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.O.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.K.renderer).material = this.AUS;
      ((Renderer) this.N.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.O.renderer).material = this.AUS;
      ((Renderer) this.G.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.N.renderer).material = this.AUS;
      ((Renderer) this.A.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.G.renderer).material = this.AUS;
      ((Renderer) this.A.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.G.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.A.renderer).material = this.AUS;
      ((Renderer) this.N.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.G.renderer).material = this.AUS;
      ((Renderer) this.O.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.N.renderer).material = this.AUS;
      ((Renderer) this.K.renderer).material = this.AN;
      yield return new WaitForSeconds(this.zeit);
      ((Renderer) this.O.renderer).material = this.AUS;
      // Counts down so that the hand-off value -10 can't be mistaken for programm1's 5 or
      // programm3's 40.
      this.timer--;
    }
  }

  public virtual IEnumerator programm3()
  {
    this.timer = 0;
    // Adds 2 per 0.2 s pass, so it reaches 40 after 20 passes, about 4 s.
    while (this.timer < 40)
    {
      ((Renderer) this.O.renderer).material = this.AUS;
      ((Renderer) this.G.renderer).material = this.AUS;
      ((Renderer) this.K.renderer).material = this.AN;
      ((Renderer) this.N.renderer).material = this.AN;
      ((Renderer) this.A.renderer).material = this.AN;
      yield return new WaitForSeconds(0.1f);
      ((Renderer) this.O.renderer).material = this.AN;
      ((Renderer) this.G.renderer).material = this.AN;
      ((Renderer) this.K.renderer).material = this.AUS;
      ((Renderer) this.N.renderer).material = this.AUS;
      ((Renderer) this.A.renderer).material = this.AUS;
      yield return new WaitForSeconds(0.1f);
      this.timer += 2;
    }
  }

  /// <summary>
  /// Strobe flash: all letters on, then off, with the side lights in opposite phase, 0.08 s per
  /// half. Runs until StopAllCoroutines.
  /// </summary>
  public virtual IEnumerator programm4()
  {
    this.timer = 0;
    while (true)
    {
      ((Renderer) this.K.renderer).material = this.AN;
      ((Renderer) this.O.renderer).material = this.AN;
      ((Renderer) this.N.renderer).material = this.AN;
      ((Renderer) this.G.renderer).material = this.AN;
      ((Renderer) this.A.renderer).material = this.AN;
      ((Renderer) this.A1.renderer).material = this.AUS2;
      ((Renderer) this.B.renderer).material = this.AUS2;
      ((Renderer) this.C.renderer).material = this.AUS2;
      yield return new WaitForSeconds(0.08f);
      ((Renderer) this.K.renderer).material = this.AUS;
      ((Renderer) this.O.renderer).material = this.AUS;
      ((Renderer) this.N.renderer).material = this.AUS;
      ((Renderer) this.G.renderer).material = this.AUS;
      ((Renderer) this.A.renderer).material = this.AUS;
      ((Renderer) this.A1.renderer).material = this.AN2;
      ((Renderer) this.B.renderer).material = this.AN2;
      ((Renderer) this.C.renderer).material = this.AN2;
      yield return new WaitForSeconds(0.08f);
    }
  }

  /// <summary>
  /// Three-step chase over A1, B and C at 0.05 s per step; runs beside the letter programs.
  /// </summary>
  public virtual IEnumerator lichtwechsel1()
  {
    while (true)
    {
      ((Renderer) this.A1.renderer).material = this.AN2;
      ((Renderer) this.C.renderer).material = this.AUS2;
      yield return new WaitForSeconds(0.05f);
      ((Renderer) this.B.renderer).material = this.AN2;
      ((Renderer) this.A1.renderer).material = this.AUS2;
      yield return new WaitForSeconds(0.05f);
      ((Renderer) this.C.renderer).material = this.AN2;
      ((Renderer) this.B.renderer).material = this.AUS2;
      yield return new WaitForSeconds(0.05f);
    }
  }

  public virtual void OnMouseOver()
  {
    bool mouseButtonUp = Input.GetMouseButtonUp(0);
    if (mouseButtonUp)
    {
      ((Component) this).transform.localEulerAngles = (Vector3) this.posAN;
      ((Component) this).audio.Play();
    }
    bool mouseButtonUp1 = Input.GetMouseButtonUp(1);
    if (mouseButtonUp1)
    {
      ((Component) this).transform.localEulerAngles = (Vector3) this.posAUS;
      ((Component) this).audio.Play();
    }
  }

  public virtual IEnumerator delay()
  {
    yield return new WaitForSeconds(0.1f);
    ((Component) this).transform.localEulerAngles = (Vector3) this.posAN;
    ((Component) this).audio.Play();
  }

  public virtual void Main()
  {
  }
}
