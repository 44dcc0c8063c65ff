/*
 * Every frame, shows the AN material while the bugel object's local X rotation is exactly 0, and
 * AUS at any other angle.
 */
using System;
using UnityEngine;

[Serializable]
public class BugelControl : MonoBehaviour
{
    public GameObject bugel;
    public Material AN;
    public Material AUS;

    public BugelControl()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (bugel.transform.localEulerAngles.x == 0)
            GetComponent<Renderer>().material = AN;
        else
            GetComponent<Renderer>().material = AUS;
    }
}
