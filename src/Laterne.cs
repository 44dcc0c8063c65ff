using System;
using UnityEngine;

/// <summary>
/// Street lamp that is dark by day and lit at night, based on TagNacht2.time.
/// </summary>
[Serializable]
public class Laterne : MonoBehaviour
{
  public Material AUS = null;
  public Material AN = null;
  public GameObject licht = null;
  public TagNacht2 TagNacht2 = null;
  public Shader shader1 = null;
  public Shader shader2 = null;

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
    // Day is 7 to 21 inclusive: at time 7 or 21 the lamp is off, at 6 or 22 it is on.
    // Material slot 1 must exist on this renderer, or the index throws every frame.
    if (this.TagNacht2.time >= 7 && this.TagNacht2.time <= 21)
    {
      renderer.materials[1].shader = this.shader2;
      this.licht.light.enabled = false;
    }
    else
    {
      renderer.materials[1].shader = this.shader1;
      this.licht.light.enabled = true;
    }
  }

  public virtual void Main()
  {
  }
}
