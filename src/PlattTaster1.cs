/*
 * Acts as a button on Q key release or a left mouse release over the object. It plays its
 * animation, and only when plat sits at height -0.7 it sets Schaukel.winkel to 110 and switches
 * both power indicators to AN.
 */
using System;
using UnityEngine;

[Serializable]
public class PlattTaster1 : MonoBehaviour
{
    public GameObject leistung40;
    public GameObject leistung100;
    public Material AUS;
    public Material AN;
    public GameObject plat;
    public float posplat;
    public bool ausschalten;
    public bool onetime;
    public int wert;

    public PlattTaster1()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // posplat is refreshed only here, so OnMouseOver compares against the value Update stored
        // last.
        posplat = plat.transform.position.y;
        if (Input.GetKeyUp(KeyCode.Q)) {
            GetComponent<Animation>().Play();
            // This is an exact float comparison: at any other height the animation still plays,
            // but the effect is skipped.
            if (posplat == -0.7f) {
                Schaukel.winkel = 110;
                leistung40.GetComponent<Renderer>().material = AN;
                leistung100.GetComponent<Renderer>().material = AN;
            }
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonUp(0)) {
            GetComponent<Animation>().Play();
            if (posplat == -0.7f) {
                Schaukel.winkel = 110;
                leistung40.GetComponent<Renderer>().material = AN;
                leistung100.GetComponent<Renderer>().material = AN;
            }
        }
    }
}
