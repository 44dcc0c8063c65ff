/*
 * Flashes two lights, four renderers and four halos in left-right alternation while
 * Steuerung.stellung is 0 and this object sits at posAN. Space or a left click moves it there and
 * sets the static pos, which the other switches read to pause or replace their programs. A release
 * or a right click moves it back, clears pos and sets repeat. The static aktiv keeps stroboskop
 * from being started twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Strobo : MonoBehaviour
{
  /// <summary>
  /// Static, so shared by all Strobo instances. With several in the scene, only the first whose
  /// Update sees it false starts flashing.
  /// </summary>
  [NonSerialized]
  public static bool aktiv = false;
  public Vector3 posAUS;
  public Vector3 posAN;
  [NonSerialized]
  public static bool pos = false;
  /// <summary>
  /// This file only ever sets it to true, when a press that had set pos is released.
  /// </summary>
  [NonSerialized]
  public static bool repeat = false;
  public GameObject right = null;
  public GameObject left = null;
  public Arm Arm = null;
  public GameObject[] strobos = null;
  public GameObject[] halos = null;
  public Material AN = null;
  public Material AUS = null;
  /// <summary>
  /// Half-period of the flash in seconds. stroboskop reads it at every wait, so a change takes
  /// effect within one step; at 0.05, a full left-right cycle takes 0.1 s.
  /// </summary>
  [NonSerialized]
  public static float freq = 0.05f;

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
    // These checks run before the Space handling below, so a press moves the switch in this frame
    // and the flashing starts on the next.
    if (Steuerung.stellung == 0 && !Strobo.aktiv && transform.localEulerAngles == this.posAN)
    {
      Strobo.aktiv = true;
      StartCoroutine(this.stroboskop());
    }
    if (Steuerung.stellung == 1 && Strobo.aktiv || transform.localEulerAngles == this.posAUS && Strobo.aktiv)
    {
      Strobo.aktiv = false;
      StopAllCoroutines();
      this.right.light.intensity = 0.0f;
      this.left.light.intensity = 0.0f;
      this.strobos[0].renderer.material = this.AUS;
      this.strobos[1].renderer.material = this.AUS;
      this.strobos[2].renderer.material = this.AUS;
      this.strobos[3].renderer.material = this.AUS;
      // Halo is looked up by its type name, and its enabled flag is set by property name through
      // Boo's RuntimeServices. halos needs at least four entries.
      RuntimeServices.SetProperty(this.halos[0].GetComponent("Halo"), "enabled", false);
      RuntimeServices.SetProperty(this.halos[1].GetComponent("Halo"), "enabled", false);
      RuntimeServices.SetProperty(this.halos[2].GetComponent("Halo"), "enabled", false);
      RuntimeServices.SetProperty(this.halos[3].GetComponent("Halo"), "enabled", false);
    }
    if (Input.GetKeyDown(KeyCode.Space))
    {
      transform.localEulerAngles = this.posAN;
      audio.Play();
      Strobo.pos = true;
    }
    // On Space release, repeat becomes true only if the press had set pos.
    if (!Input.GetKeyUp(KeyCode.Space))
      return;
    if (Strobo.pos)
      Strobo.repeat = true;
    transform.localEulerAngles = this.posAUS;
    audio.Play();
    Strobo.pos = false;
  }

  public virtual void OnMouseOver()
  {
    if (Input.GetMouseButtonUp(0))
    {
      transform.localEulerAngles = this.posAN;
      audio.Play();
      Strobo.pos = true;
    }
    if (!Input.GetMouseButtonUp(1))
      return;
    if (Strobo.pos)
      Strobo.repeat = true;
    transform.localEulerAngles = this.posAUS;
    audio.Play();
    Strobo.pos = false;
  }

  /// <summary>
  /// Loops while the static aktiv holds, so clearing it ends the loop after the current wait even
  /// without StopAllCoroutines. First the right light goes to 0.7 with strobos and halos 0 and 1,
  /// then the left light with 2 and 3.
  /// </summary>
  public virtual IEnumerator stroboskop()
  {
    while (Strobo.aktiv)
    {
      this.right.light.intensity = 0.7f;
      this.left.light.intensity = 0.0f;
      this.strobos[0].renderer.material = this.AN;
      this.strobos[1].renderer.material = this.AN;
      this.strobos[2].renderer.material = this.AUS;
      this.strobos[3].renderer.material = this.AUS;
      RuntimeServices.SetProperty(this.halos[0].GetComponent("Halo"), "enabled", true);
      RuntimeServices.SetProperty(this.halos[1].GetComponent("Halo"), "enabled", true);
      RuntimeServices.SetProperty(this.halos[2].GetComponent("Halo"), "enabled", false);
      RuntimeServices.SetProperty(this.halos[3].GetComponent("Halo"), "enabled", false);
      yield return new WaitForSeconds(Strobo.freq);
      this.right.light.intensity = 0.0f;
      this.left.light.intensity = 0.7f;
      this.strobos[0].renderer.material = this.AUS;
      this.strobos[1].renderer.material = this.AUS;
      this.strobos[2].renderer.material = this.AN;
      this.strobos[3].renderer.material = this.AN;
      RuntimeServices.SetProperty(this.halos[0].GetComponent("Halo"), "enabled", false);
      RuntimeServices.SetProperty(this.halos[1].GetComponent("Halo"), "enabled", false);
      RuntimeServices.SetProperty(this.halos[2].GetComponent("Halo"), "enabled", true);
      RuntimeServices.SetProperty(this.halos[3].GetComponent("Halo"), "enabled", true);
      yield return new WaitForSeconds(Strobo.freq);
    }
  }

  public virtual void Main()
  {
  }
}
