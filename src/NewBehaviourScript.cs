/*
 * Blends this renderer's material back and forth between material1 and material2, one cycle every
 * 2 × duration seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public Material material1;
    public Material material2;
    public float duration;

    public NewBehaviourScript()
    {
        duration = 2;
    }

    public virtual void Start()
    {
        GetComponent<Renderer>().material = material1;
    }

    public virtual void Update()
    {
        // For example, at Time.time 3 with duration 2, PingPong gives 1, so b is 0.5.
        float b = Mathf.PingPong(Time.time, duration) / duration;
        GetComponent<Renderer>().material.Lerp(material1, material2, b);
    }
}
