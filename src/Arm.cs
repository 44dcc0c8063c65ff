/*
 * Animates a row of sixteen objects (A to P), ten decoration objects and two single objects by
 * swapping each one's material between an on and an off variant, while this object turns between
 * two local rotations. Key 3 and left or right clicks move the rotation between posAUS and posAN
 * and play the attached audio each time. Update starts a pattern coroutine and both decoration
 * loops once the rotation is posAN, Steuerung.stellung is 0 and Strobo.pos is false. It calls shut
 * when stellung is 1, the rotation is back at posAUS, or Strobo.pos is true. The five lichtwechsel
 * coroutines hand over through the shared timer field: each sets it to 0 and moves it toward its
 * own end value, and Update starts the next pattern on seeing that value, cycling 1, 2, 3, 4, 5,
 * 1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Arm : MonoBehaviour
{
	/// <summary>
	/// Off and on materials for the sixteen pattern objects; every pattern and shut assign only
	/// these two to A to P.
	/// </summary>
	public Material AUS;

	public Material AN;

	/// <summary>
	/// The sixteen pattern objects, which every lichtwechsel coroutine treats as one row ordered A
	/// to P; each needs a Renderer or the material assignments throw.
	/// </summary>
	public GameObject A;

	public GameObject B;

	public GameObject C;

	public GameObject D;

	public GameObject E;

	public GameObject F;

	public GameObject G;

	public GameObject H;

	public GameObject I;

	public GameObject J;

	public GameObject K;

	public GameObject L;

	public GameObject M;

	public GameObject N;

	public GameObject O;

	public GameObject P;

	/// <summary>
	/// Progress counter shared by the pattern coroutines and Update. Each pattern drives it toward
	/// a different end value: 3, -3, -20, 20 or -60. No pattern passes through another's end value
	/// on the way, so Update's equality checks fire only when a pattern has finished.
	/// </summary>
	public int timer;

	/// <summary>
	/// Seconds between steps of lichtwechsel1 to lichtwechsel5 in that order; zeit1 and zeit2
	/// follow almost every single change, so those two patterns slow down in proportion.
	/// </summary>
	public float zeit1;

	public float zeit2;

	public float zeit3;

	public float zeit4;

	public float zeit5;

	/// <summary>
	/// True while the patterns and decorations run; it keeps Update from restarting them every
	/// frame and lets shut run only once per stop.
	/// </summary>
	public bool aktiv;

	/// <summary>
	/// Local rotations for the off and on positions. They are compared with localEulerAngles, which
	/// Unity reports with each component between 0 and 360, so they must be entered in that form to
	/// ever match.
	/// </summary>
	public Vector3 posAUS;

	public Vector3 posAN;

	/// <summary>
	/// Off and on materials for DA to DJ and flammegelb.
	/// </summary>
	public Material AUSG;

	public Material ANG;

	/// <summary>
	/// Off and on materials for fackel.
	/// </summary>
	public Material AUSR;

	public Material ANR;

	/// <summary>
	/// Ten decoration objects cycled by deko1 and darkened by shut.
	/// </summary>
	public GameObject DA;

	public GameObject DB;

	public GameObject DC;

	public GameObject DD;

	public GameObject DE;

	public GameObject DF;

	public GameObject DG;

	public GameObject DH;

	public GameObject DI;

	public GameObject DJ;

	/// <summary>
	/// Two objects blinked by deko2 on separate rhythms.
	/// </summary>
	public GameObject fackel;

	public GameObject flammegelb;

	/// <summary>
	/// Default step times of 0.1 seconds; serialized values set in the Inspector replace them after
	/// construction.
	/// </summary>
	public Arm()
	{
		zeit1 = 0.1f;
		zeit2 = 0.1f;
		zeit3 = 0.1f;
		zeit4 = 0.1f;
		zeit5 = 0.1f;
	}

	public virtual void Start()
	{
		// Starting at posAUS means the lights begin off and the first key 3 release takes the
		// delayed path to posAN.
		transform.localEulerAngles = posAUS;
	}

	public virtual void Update()
	{
		// The turn to posAN is deferred through delay so the rotation is still posAUS when the
		// next check runs in this same frame. An immediate change would let that check see posAN
		// and swing straight back.
		if (Input.GetKeyUp(KeyCode.Alpha3) && transform.localEulerAngles == posAUS)
		{
			StartCoroutine(delay());
		}
		if (Input.GetKeyUp(KeyCode.Alpha3) && transform.localEulerAngles == posAN)
		{
			transform.localEulerAngles = posAUS;
			this.audio.Play();
		}
		// Start condition: posAN reached, stellung 0, Strobo.pos false and nothing running yet.
		// lichtwechsel1 begins the pattern chain, and deko1 and deko2 loop independently until
		// shut.
		if (Steuerung.stellung == 0 && !aktiv && transform.localEulerAngles == posAN && !Strobo.pos)
		{
			aktiv = true;
			StartCoroutine(lichtwechsel1());
			StartCoroutine(deko1());
			StartCoroutine(deko2());
		}
		// Same start as above, additionally requiring Strobo.repeat.
		if (Steuerung.stellung == 0 && transform.localEulerAngles == posAN && !aktiv && !Strobo.pos && Strobo.repeat)
		{
			aktiv = true;
			StartCoroutine(lichtwechsel1());
			StartCoroutine(deko1());
			StartCoroutine(deko2());
		}
		// Hand-over chain. Each check stops the finished pattern by name and starts the next by
		// name. The new coroutine runs up to its first yield at once, so it sets timer back to 0
		// inside this call and the check cannot fire again next frame.
		if (timer == 3)
		{
			StopCoroutine("lichtwechsel1");
			StartCoroutine("lichtwechsel2");
		}
		if (timer == -3)
		{
			StopCoroutine("lichtwechsel2");
			StartCoroutine("lichtwechsel3");
		}
		if (timer == -20)
		{
			StopCoroutine("lichtwechsel3");
			StartCoroutine("lichtwechsel4");
		}
		if (timer == 20)
		{
			StopCoroutine("lichtwechsel4");
			StartCoroutine("lichtwechsel5");
		}
		if (timer == -60)
		{
			StopCoroutine("lichtwechsel5");
			StartCoroutine("lichtwechsel1");
		}
		// Any stop condition while active clears every coroutine and darkens all objects; aktiv
		// becomes false, so this runs once and the start checks can fire again later.
		if (Steuerung.stellung == 1 && aktiv || (transform.localEulerAngles == posAUS && aktiv || (Strobo.pos && aktiv)))
		{
			shut();
		}
	}

	/// <summary>
	/// Chase pattern: lights A to P one at a time, then turns them off in the same order, waiting
	/// zeit1 after each change. A pass is 32 waits, 3.2 seconds at 0.1, and three passes bring
	/// timer to 3 for Update's hand-over to lichtwechsel2.
	/// </summary>
	public virtual IEnumerator lichtwechsel1()
	{
		// Resetting here also clears the end value left by lichtwechsel5, -60, when the cycle
		// wraps around.
		timer = 0;
		while (timer < 3)
		{
			A.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			B.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			C.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			D.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			E.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			F.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			G.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			H.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			I.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			J.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			K.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			L.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			M.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			N.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			O.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			P.renderer.material = AN;
			yield return new WaitForSeconds(zeit1);
			A.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			B.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			C.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			D.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			E.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			F.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			G.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			H.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			I.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			J.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			K.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			L.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			M.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			N.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			O.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			P.renderer.material = AUS;
			yield return new WaitForSeconds(zeit1);
			// Counted once per full on-and-off sweep; timer reaches 3 after the third sweep.
			timer++;
		}
		yield break;
	}

	/// <summary>
	/// Mirror pattern: pairs light from both ends toward the middle (A and P, then B and O, up to H
	/// and I), then turn off from the middle back out. A pass is 16 waits, and timer falls by 1 per
	/// pass, so three passes end at -3.
	/// </summary>
	public virtual IEnumerator lichtwechsel2()
	{
		timer = 0;
		while (timer > -3)
		{
			A.renderer.material = AN;
			P.renderer.material = AN;
			yield return new WaitForSeconds(zeit2);
			B.renderer.material = AN;
			O.renderer.material = AN;
			yield return new WaitForSeconds(zeit2);
			C.renderer.material = AN;
			N.renderer.material = AN;
			yield return new WaitForSeconds(zeit2);
			D.renderer.material = AN;
			M.renderer.material = AN;
			yield return new WaitForSeconds(zeit2);
			E.renderer.material = AN;
			L.renderer.material = AN;
			yield return new WaitForSeconds(zeit2);
			F.renderer.material = AN;
			K.renderer.material = AN;
			yield return new WaitForSeconds(zeit2);
			G.renderer.material = AN;
			J.renderer.material = AN;
			yield return new WaitForSeconds(zeit2);
			H.renderer.material = AN;
			I.renderer.material = AN;
			yield return new WaitForSeconds(zeit2);
			H.renderer.material = AUS;
			I.renderer.material = AUS;
			yield return new WaitForSeconds(zeit2);
			G.renderer.material = AUS;
			J.renderer.material = AUS;
			yield return new WaitForSeconds(zeit2);
			F.renderer.material = AUS;
			K.renderer.material = AUS;
			yield return new WaitForSeconds(zeit2);
			E.renderer.material = AUS;
			L.renderer.material = AUS;
			yield return new WaitForSeconds(zeit2);
			D.renderer.material = AUS;
			M.renderer.material = AUS;
			yield return new WaitForSeconds(zeit2);
			C.renderer.material = AUS;
			N.renderer.material = AUS;
			yield return new WaitForSeconds(zeit2);
			B.renderer.material = AUS;
			O.renderer.material = AUS;
			yield return new WaitForSeconds(zeit2);
			A.renderer.material = AUS;
			P.renderer.material = AUS;
			yield return new WaitForSeconds(zeit2);
			timer--;
		}
		yield break;
	}

	/// <summary>
	/// Alternating pattern: odd letters (A, C, E and so on) on and even letters off, then the
	/// reverse, each held zeit3. Timer drops by 2 per swap pair: 0, -2, ..., -20, which is ten
	/// pairs, 2 seconds at 0.1.
	/// </summary>
	public virtual IEnumerator lichtwechsel3()
	{
		timer = 0;
		while (timer > -20)
		{
			B.renderer.material = AUS;
			D.renderer.material = AUS;
			F.renderer.material = AUS;
			H.renderer.material = AUS;
			J.renderer.material = AUS;
			L.renderer.material = AUS;
			N.renderer.material = AUS;
			P.renderer.material = AUS;
			A.renderer.material = AN;
			C.renderer.material = AN;
			E.renderer.material = AN;
			G.renderer.material = AN;
			I.renderer.material = AN;
			K.renderer.material = AN;
			M.renderer.material = AN;
			O.renderer.material = AN;
			yield return new WaitForSeconds(zeit3);
			A.renderer.material = AUS;
			C.renderer.material = AUS;
			E.renderer.material = AUS;
			G.renderer.material = AUS;
			I.renderer.material = AUS;
			K.renderer.material = AUS;
			M.renderer.material = AUS;
			O.renderer.material = AUS;
			B.renderer.material = AN;
			D.renderer.material = AN;
			F.renderer.material = AN;
			H.renderer.material = AN;
			J.renderer.material = AN;
			L.renderer.material = AN;
			N.renderer.material = AN;
			P.renderer.material = AN;
			yield return new WaitForSeconds(zeit3);
			timer -= 2;
		}
		yield break;
	}

	/// <summary>
	/// Runs exactly one pass, because the last step sets timer to 20 and the loop test then fails.
	/// The pass is 76 waits, 7.6 seconds at 0.1, before Update starts lichtwechsel5.
	/// </summary>
	public virtual IEnumerator lichtwechsel4()
	{
		timer = 0;
		// Lights the odd letters. Reached through the chain, the evens are still lit from the last
		// step of lichtwechsel3, so all sixteen start on.
		A.renderer.material = AN;
		C.renderer.material = AN;
		E.renderer.material = AN;
		G.renderer.material = AN;
		I.renderer.material = AN;
		K.renderer.material = AN;
		M.renderer.material = AN;
		O.renderer.material = AN;
		// A single dark spot runs A to P, back to A, forward and back again, re-lighting each
		// object as it leaves. Then pairs go dark from the ends inward to H and I, and relight
		// from the middle outward.
		while (timer < 20)
		{
			A.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			A.renderer.material = AN;
			B.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			B.renderer.material = AN;
			C.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			C.renderer.material = AN;
			D.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			D.renderer.material = AN;
			E.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			E.renderer.material = AN;
			F.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			F.renderer.material = AN;
			G.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			G.renderer.material = AN;
			H.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			H.renderer.material = AN;
			I.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			I.renderer.material = AN;
			J.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			J.renderer.material = AN;
			K.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			K.renderer.material = AN;
			L.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			L.renderer.material = AN;
			M.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			M.renderer.material = AN;
			N.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			N.renderer.material = AN;
			O.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			O.renderer.material = AN;
			P.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			P.renderer.material = AN;
			O.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			O.renderer.material = AN;
			N.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			N.renderer.material = AN;
			M.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			M.renderer.material = AN;
			L.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			L.renderer.material = AN;
			K.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			K.renderer.material = AN;
			J.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			J.renderer.material = AN;
			I.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			I.renderer.material = AN;
			H.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			H.renderer.material = AN;
			G.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			G.renderer.material = AN;
			F.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			F.renderer.material = AN;
			E.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			E.renderer.material = AN;
			D.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			D.renderer.material = AN;
			C.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			C.renderer.material = AN;
			B.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			B.renderer.material = AN;
			A.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			A.renderer.material = AN;
			B.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			B.renderer.material = AN;
			C.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			C.renderer.material = AN;
			D.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			D.renderer.material = AN;
			E.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			E.renderer.material = AN;
			F.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			F.renderer.material = AN;
			G.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			G.renderer.material = AN;
			H.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			H.renderer.material = AN;
			I.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			I.renderer.material = AN;
			J.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			J.renderer.material = AN;
			K.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			K.renderer.material = AN;
			L.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			L.renderer.material = AN;
			M.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			M.renderer.material = AN;
			N.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			N.renderer.material = AN;
			O.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			O.renderer.material = AN;
			P.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			P.renderer.material = AN;
			O.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			O.renderer.material = AN;
			N.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			N.renderer.material = AN;
			M.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			M.renderer.material = AN;
			L.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			L.renderer.material = AN;
			K.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			K.renderer.material = AN;
			J.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			J.renderer.material = AN;
			I.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			I.renderer.material = AN;
			H.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			H.renderer.material = AN;
			G.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			G.renderer.material = AN;
			F.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			F.renderer.material = AN;
			E.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			E.renderer.material = AN;
			D.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			D.renderer.material = AN;
			C.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			C.renderer.material = AN;
			B.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			B.renderer.material = AN;
			A.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			A.renderer.material = AUS;
			P.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			B.renderer.material = AUS;
			O.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			C.renderer.material = AUS;
			N.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			D.renderer.material = AUS;
			M.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			E.renderer.material = AUS;
			L.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			F.renderer.material = AUS;
			K.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			G.renderer.material = AUS;
			J.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			H.renderer.material = AUS;
			I.renderer.material = AUS;
			yield return new WaitForSeconds(zeit4);
			H.renderer.material = AN;
			I.renderer.material = AN;
			yield return new WaitForSeconds(zeit4);
			G.renderer.material = AN;
			J.renderer.material = AN;
			yield return new WaitForSeconds(zeit4);
			F.renderer.material = AN;
			K.renderer.material = AN;
			yield return new WaitForSeconds(zeit4);
			E.renderer.material = AN;
			L.renderer.material = AN;
			yield return new WaitForSeconds(zeit4);
			D.renderer.material = AN;
			M.renderer.material = AN;
			yield return new WaitForSeconds(zeit4);
			C.renderer.material = AN;
			N.renderer.material = AN;
			yield return new WaitForSeconds(zeit4);
			B.renderer.material = AN;
			O.renderer.material = AN;
			yield return new WaitForSeconds(zeit4);
			A.renderer.material = AN;
			P.renderer.material = AN;
			// Set directly rather than counted, so Update sees the end value 20 as soon as this
			// single pass ends.
			timer = 20;
		}
		yield break;
	}

	/// <summary>
	/// Whole-row flash: all sixteen on for zeit5, then all off for zeit5. Timer drops by 6 per
	/// flash, 0 to -60 in ten flashes, after which Update restarts lichtwechsel1.
	/// </summary>
	public virtual IEnumerator lichtwechsel5()
	{
		timer = 0;
		while (timer > -60)
		{
			A.renderer.material = AN;
			B.renderer.material = AN;
			C.renderer.material = AN;
			D.renderer.material = AN;
			E.renderer.material = AN;
			F.renderer.material = AN;
			G.renderer.material = AN;
			H.renderer.material = AN;
			I.renderer.material = AN;
			J.renderer.material = AN;
			K.renderer.material = AN;
			L.renderer.material = AN;
			M.renderer.material = AN;
			N.renderer.material = AN;
			O.renderer.material = AN;
			P.renderer.material = AN;
			yield return new WaitForSeconds(zeit5);
			A.renderer.material = AUS;
			B.renderer.material = AUS;
			C.renderer.material = AUS;
			D.renderer.material = AUS;
			E.renderer.material = AUS;
			F.renderer.material = AUS;
			G.renderer.material = AUS;
			H.renderer.material = AUS;
			I.renderer.material = AUS;
			J.renderer.material = AUS;
			K.renderer.material = AUS;
			L.renderer.material = AUS;
			M.renderer.material = AUS;
			N.renderer.material = AUS;
			O.renderer.material = AUS;
			P.renderer.material = AUS;
			yield return new WaitForSeconds(zeit5);
			timer -= 6;
		}
		yield break;
	}

	/// <summary>
	/// Endless three-frame chase over DA to DJ with a fixed 0.1 second step, not a zeit field.
	/// Frame one darkens DA, DD, DG and DJ, frame two DB, DE and DH, frame three DC, DF and DI; the
	/// rest stay lit. The dark objects therefore shift one place every step.
	/// </summary>
	public virtual IEnumerator deko1()
	{
		while (true)
		{
			DA.renderer.material = AUSG;
			DB.renderer.material = ANG;
			DC.renderer.material = ANG;
			DD.renderer.material = AUSG;
			DE.renderer.material = ANG;
			DF.renderer.material = ANG;
			DG.renderer.material = AUSG;
			DH.renderer.material = ANG;
			DI.renderer.material = ANG;
			DJ.renderer.material = AUSG;
			yield return new WaitForSeconds(0.1f);
			DA.renderer.material = ANG;
			DB.renderer.material = AUSG;
			DC.renderer.material = ANG;
			DD.renderer.material = ANG;
			DE.renderer.material = AUSG;
			DF.renderer.material = ANG;
			DG.renderer.material = ANG;
			DH.renderer.material = AUSG;
			DI.renderer.material = ANG;
			DJ.renderer.material = ANG;
			yield return new WaitForSeconds(0.1f);
			DA.renderer.material = ANG;
			DB.renderer.material = ANG;
			DC.renderer.material = AUSG;
			DD.renderer.material = ANG;
			DE.renderer.material = ANG;
			DF.renderer.material = AUSG;
			DG.renderer.material = ANG;
			DH.renderer.material = ANG;
			DI.renderer.material = AUSG;
			DJ.renderer.material = ANG;
			yield return new WaitForSeconds(0.1f);
		}
	}

	/// <summary>
	/// Endless 1.2 second cycle in 0.3 second steps. Fackel is on for 0.3, off for 0.3, then on for
	/// 0.9 (it is set on again at the start of the next cycle). Flammegelb is on for 0.9 and off
	/// for 0.3.
	/// </summary>
	public virtual IEnumerator deko2()
	{
		while (true)
		{
			fackel.renderer.material = ANR;
			flammegelb.renderer.material = ANG;
			yield return new WaitForSeconds(0.3f);
			fackel.renderer.material = AUSR;
			yield return new WaitForSeconds(0.3f);
			fackel.renderer.material = ANR;
			yield return new WaitForSeconds(0.3f);
			flammegelb.renderer.material = AUSG;
			yield return new WaitForSeconds(0.3f);
		}
	}

	/// <summary>
	/// Left and right mouse-button releases over this object's collider set posAN or posAUS
	/// immediately, with no delay, and play the audio even if the rotation was already there.
	/// </summary>
	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButtonUp(0))
		{
			transform.localEulerAngles = posAN;
			this.audio.Play();
		}
		if (Input.GetMouseButtonUp(1))
		{
			transform.localEulerAngles = posAUS;
			this.audio.Play();
		}
	}

	public virtual void shut()
	{
		// Stops every coroutine on this component: the running pattern, both decoration loops and
		// any pending delay. Timer keeps its last value until the next start resets it through
		// lichtwechsel1.
		StopAllCoroutines();
		aktiv = false;
		A.renderer.material = AUS;
		B.renderer.material = AUS;
		C.renderer.material = AUS;
		D.renderer.material = AUS;
		E.renderer.material = AUS;
		F.renderer.material = AUS;
		G.renderer.material = AUS;
		H.renderer.material = AUS;
		I.renderer.material = AUS;
		J.renderer.material = AUS;
		K.renderer.material = AUS;
		L.renderer.material = AUS;
		M.renderer.material = AUS;
		N.renderer.material = AUS;
		O.renderer.material = AUS;
		P.renderer.material = AUS;
		DA.renderer.material = AUSG;
		DB.renderer.material = AUSG;
		DC.renderer.material = AUSG;
		DD.renderer.material = AUSG;
		DE.renderer.material = AUSG;
		DF.renderer.material = AUSG;
		DG.renderer.material = AUSG;
		DH.renderer.material = AUSG;
		DI.renderer.material = AUSG;
		DJ.renderer.material = AUSG;
		fackel.renderer.material = AUSR;
		flammegelb.renderer.material = AUSG;
	}

	/// <summary>
	/// Deferred half of the key 3 toggle: waits 0.1 seconds, then sets posAN and plays the audio.
	/// </summary>
	public virtual IEnumerator delay()
	{
		yield return new WaitForSeconds(0.1f);
		transform.localEulerAngles = posAN;
		this.audio.Play();
		yield break;
	}
}
