/*
 * On release of the P key, starts the default animation on the left, middle and right plate
 * objects together.
 */
using System;
using UnityEngine;

[Serializable]
public class Podium : MonoBehaviour
{
    public GameObject plattelinks;
    public GameObject platterechts;
    public GameObject plattemitte;

    public Podium()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.P)) {
            plattelinks.animation.Play();
            plattemitte.animation.Play();
            platterechts.animation.Play();
        }
    }
}
