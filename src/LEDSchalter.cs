/*
 * Runs a light show on nine letter objects from a click switch. While the cursor is over this
 * object, a left-button release sets the AUS pose and, if the show is not running, starts three
 * endless coroutines: lauflicht1 for K, O, N, G and A, lauflicht2 for D and um, and lauflicht3 for
 * A1 and A2. A right-button release sets the AN pose, stops every coroutine on this component and
 * gives all nine objects the AUS material. The running flag links the two paths so that repeated
 * left clicks do not start duplicate coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LEDSchalter : MonoBehaviour
{
	public Vector3 ANpos;
	public Vector3 ANrot;
	public Vector3 AUSpos;
	public Vector3 AUSrot;
	public GameObject D;
	public GameObject um;
	public GameObject A1;
	public GameObject A2;
	public GameObject K;
	public GameObject O;
	public GameObject N;
	public GameObject G;
	public GameObject A;
	public Material bl;
	public Material gr;
	public Material ro;
	public Material we;
	public Material AUS;
	/// <summary>
	/// Set by each coroutine on its first step and cleared only by the right-button path;
	/// StartCoroutine runs a coroutine up to its first yield at once, so running is already true
	/// when the left-click handler returns.
	/// </summary>
	private bool running = false;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	
	public virtual void OnMouseOver()
	{
		//AN
		if (Input.GetMouseButtonUp(1))
		{
			audio.Play();
			transform.localPosition = ANpos;
			transform.localEulerAngles = ANrot;
			// Stopping the coroutines keeps any of them from later overwriting the AUS materials
			// set below; clearing running lets the next left click restart the show.
			StopAllCoroutines();
			running = false;
			D.renderer.material = AUS;
			um.renderer.material = AUS;
			A1.renderer.material = AUS;
			A2.renderer.material = AUS;
			K.renderer.material = AUS;
			O.renderer.material = AUS;
			N.renderer.material = AUS;
			G.renderer.material = AUS;
			A.renderer.material = AUS;
		}
		//AUS
		if (Input.GetMouseButtonUp(0))
		{
			audio.Play();
			transform.localPosition = AUSpos;
			transform.localEulerAngles = AUSrot;
			if (running == false)
			{
				StartCoroutine(lauflicht1());
				StartCoroutine(lauflicht2());
				StartCoroutine(lauflicht3());
			}
		}
	}

	
	/// <summary>
	/// One cycle lasts 3.2 s nominally: all gr, then ro sweeping from K to A one letter per 0.1 s
	/// (0.6 s with the first wait), all bl for 0.4 s, all we for 0.4 s, then bl and afterwards ro
	/// filling from the outer pair A and K through G and O to N at 0.3 s per step (1.8 s).
	/// </summary>
	public virtual IEnumerator lauflicht1()
	{
		running = true;
		while (true)
		{
			K.renderer.material = gr;
			O.renderer.material = gr;
			N.renderer.material = gr;
			G.renderer.material = gr;
			A.renderer.material = gr;
			yield return new WaitForSeconds(0.1f);
			K.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);
			O.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);
			N.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);
			G.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);
			A.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);
			K.renderer.material = bl;
			O.renderer.material = bl;
			N.renderer.material = bl;
			G.renderer.material = bl;
			A.renderer.material = bl;
			yield return new WaitForSeconds(0.4f);
			K.renderer.material = we;
			O.renderer.material = we;
			N.renderer.material = we;
			G.renderer.material = we;
			A.renderer.material = we;
			yield return new WaitForSeconds(0.4f);
			A.renderer.material = bl;
			K.renderer.material = bl;
			yield return new WaitForSeconds(0.3f);
			G.renderer.material = bl;
			O.renderer.material = bl;
			yield return new WaitForSeconds(0.3f);
			N.renderer.material = bl;
			yield return new WaitForSeconds(0.3f);
			A.renderer.material = ro;
			K.renderer.material = ro;
			yield return new WaitForSeconds(0.3f);
			G.renderer.material = ro;
			O.renderer.material = ro;
			yield return new WaitForSeconds(0.3f);
			N.renderer.material = ro;
			yield return new WaitForSeconds(0.3f);
		}
	}

	
	/// <summary>
	/// One cycle lasts 2.8 s nominally: D and um alternate ro and we in opposite phase for ten 0.1
	/// s steps (1.0 s), then take bl, ro and we together for 0.4 s each (1.2 s), then flash ro and
	/// we in phase for six 0.1 s steps (0.6 s).
	/// </summary>
	public virtual IEnumerator lauflicht2()
	{
		running = true;
		while (true)
		{
			D.renderer.material = ro;
			um.renderer.material = we;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = we;
			um.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = ro;
			um.renderer.material = we;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = we;
			um.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = ro;
			um.renderer.material = we;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = we;
			um.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = ro;
			um.renderer.material = we;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = we;
			um.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = ro;
			um.renderer.material = we;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = we;
			um.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = bl;
			um.renderer.material = bl;
			yield return new WaitForSeconds(0.4f);

			D.renderer.material = ro;
			um.renderer.material = ro;
			yield return new WaitForSeconds(0.4f);

			D.renderer.material = we;
			um.renderer.material = we;
			yield return new WaitForSeconds(0.4f);

			D.renderer.material = ro;
			um.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = we;
			um.renderer.material = we;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = ro;
			um.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = we;
			um.renderer.material = we;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = ro;
			um.renderer.material = ro;
			yield return new WaitForSeconds(0.1f);

			D.renderer.material = we;
			um.renderer.material = we;
			yield return new WaitForSeconds(0.1f);
		}
	}

	
	/// <summary>
	/// One cycle lasts 2.4 s: twelve 0.2 s steps, the first four giving A1 and A2 the same material
	/// and the last eight different ones. With cycles of 3.2, 2.8 and 2.4 s the three groups drift
	/// against each other and nominally line up again only every 67.2 s, their least common
	/// multiple.
	/// </summary>
	public virtual IEnumerator lauflicht3()
	{
		running = true;
		while (true)
		{
			A1.renderer.material = gr;
			A2.renderer.material = gr;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = ro;
			A2.renderer.material = ro;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = bl;
			A2.renderer.material = bl;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = we;
			A2.renderer.material = we;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = gr;
			A2.renderer.material = ro;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = ro;
			A2.renderer.material = gr;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = bl;
			A2.renderer.material = we;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = we;
			A2.renderer.material = bl;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = gr;
			A2.renderer.material = bl;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = bl;
			A2.renderer.material = gr;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = ro;
			A2.renderer.material = we;
			yield return new WaitForSeconds(0.2f);

			A1.renderer.material = we;
			A2.renderer.material = ro;
			yield return new WaitForSeconds(0.2f);
		}
	}
}
