/*
 * Runs the same flipbook as Mov, but the cycling texture is shown only while Starten.operate is
 * true. Otherwise the logo is displayed, and the coroutine keeps advancing i either way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Mov1 : MonoBehaviour
{
    public float waitTime;
    public Texture2D[] textures;
    private int i;
    public Texture2D logo;

    public Mov1()
    {
        waitTime = 0.5f;
    }

    public virtual void Start()
    {
        StartCoroutine_Auto(LoopTexture());
    }

    public virtual void Update()
    {
        if (Starten.operate)
            GetComponent<Renderer>().material.mainTexture = textures[i];
        else
            GetComponent<Renderer>().material.mainTexture = logo;
        // The restart needs i to reach 99, so with fewer than 100 textures the cycle stops on the
        // last one.
        if (i == 99) {
            StopAllCoroutines();
            i = 0;
            StartCoroutine_Auto(LoopTexture());
        }
    }

    public virtual IEnumerator LoopTexture()
    {
        while (i < textures.Length - 1) {
            i++;
            yield return new WaitForSeconds(0.2f);
        }
    }
}
