/*
 * Works like PlattTaster1 but sets Schaukel.winkel to 48 and listens for the A key. The key path
 * does not play the animation, while the mouse path does.
 */
using System;
using UnityEngine;

[Serializable]
public class PlattTasterRunter : MonoBehaviour
{
    public GameObject leistung40;
    public GameObject leistung100;
    public Material AUS;
    public Material AN;
    public GameObject plat;
    public float posplat;

    public PlattTasterRunter()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        posplat = plat.transform.position.y;
        if (Input.GetKeyUp(KeyCode.A)) {
            // plat's Y must equal -0.7 exactly. posplat is refreshed in Update and reused by
            // OnMouseOver.
            if (posplat == -0.7f) {
                Schaukel.winkel = 48;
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
                Schaukel.winkel = 48;
                leistung40.GetComponent<Renderer>().material = AN;
                leistung100.GetComponent<Renderer>().material = AN;
            }
        }
    }
}
