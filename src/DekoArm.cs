/*
 * Releasing F6 restarts two endless coroutines that animate objects by swapping renderer
 * materials. deko1 runs a three-step chase across DA to DJ, one step every 0.1 s. deko2 blinks
 * fackel and flammegelb between ANR and AUSR on a 1.2 s cycle. Nothing runs until the first F6
 * press.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DekoArm : MonoBehaviour
{
	public Material AUSG;//	Material	AB-Material gruen
public Material ANG;//	Material	AN-Material gruen

public Material AUSR;//	Material	AB-Material rot
public Material ANR;//	Material	AN-Material rot

public GameObject DA;
public GameObject DB;
public GameObject DC;
public GameObject DD;
public GameObject DE;
public GameObject DF;
public GameObject DG;
public GameObject DH;
public GameObject DI;
public GameObject DJ;//	Licht IN10
	
public GameObject fackel;
public GameObject flammegelb;

public void Start () {
	
}

public void Update () {
	// StopAllCoroutines comes first so repeated presses restart both loops from their first step
	// instead of stacking duplicate loops. The string names must match the method names, or the
	// loops never start.
	if(Input.GetKeyUp(KeyCode.F6)){
		StopAllCoroutines();
		StartCoroutine("deko1");
		StartCoroutine("deko2");
	}

}

public IEnumerator deko1 () {
	while(true){
		// In each step, objects whose index modulo 3 equals the step number get AUSG and all
		// others get ANG. For example, step 0 gives AUSG to DA, DD, DG and DJ, so the AUSG gap
		// shifts one place every 0.1 s.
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

public IEnumerator deko2(){
	while(true){
		// Trace of one 1.2 s cycle: at 0 s both get ANR, at 0.3 s fackel goes AUSR, at 0.6 s
		// fackel is back on ANR, and at 0.9 s flammegelb goes AUSR until the loop restarts.
		fackel.renderer.material = ANR;
		flammegelb.renderer.material = ANR;
		yield return new WaitForSeconds(0.3f);
		
		fackel.renderer.material = AUSR;
		yield return new WaitForSeconds(0.3f);
		
		fackel.renderer.material = ANR;
		yield return new WaitForSeconds(0.3f);
		
		flammegelb.renderer.material = AUSR;
		yield return new WaitForSeconds(0.3f);
	}	
}
	
}
