/*
 * Plays the textures as a flipbook on this renderer. A coroutine raises index i every 0.2 seconds
 * up to the last texture and stops there, while Update shows textures[i] each frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Mov : MonoBehaviour
{
    public float waitTime;
    public Texture2D[] textures;
    public int i;

    public Mov()
    {
        waitTime = 0.5f;
    }

    public virtual void Start()
    {
        StartCoroutine_Auto(LoopTexture());
    }

    public virtual void Update()
    {
        GetComponent<Renderer>().material.mainTexture = textures[i];
        // Looping back to 0 happens only once i reaches 99. With fewer than 100 textures, the
        // flipbook stays on the last one.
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
