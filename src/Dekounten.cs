/*
 * Releasing F6 restarts two endless material-swapping loops. lichtwechsel1 runs a three-step chase
 * over A to H every 0.1 s using AUS and AN. fackeln flickers fackel, flammerot and flammegelb on a
 * 1.2 s cycle. flammegelb uses the AN and AUS materials shared with the chase, while the other two
 * use AN2 and AUS2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Dekounten : MonoBehaviour
{
	public Material AUS;//	Material	AB-Material orange
	public Material AN;//	AN-Material orange

public Material AUS2;//	Material	AB-Material rot
public Material AN2;//	AN-Material rot

	
public GameObject A;//	GameObject			H1
public GameObject B;//	GameObject			H2
public GameObject C;//	GameObject			H3
public GameObject D;//	GameObject			H4
public GameObject E;//	GameObject			H5
public GameObject F;//	GameObject			H6
public GameObject G;//	GameObject			H7
public GameObject H;//	GameObject			H8

public GameObject fackel;
public GameObject flammerot;
public GameObject flammegelb;



public void Start () {
	
}

public void Update () {
	// Stopping all coroutines before restarting keeps repeated presses from running parallel
	// copies. The string names must stay in sync with the method names.
	if(Input.GetKeyUp(KeyCode.F6)){
		StopAllCoroutines();
		StartCoroutine("lichtwechsel1");
		StartCoroutine("fackeln");
	}
}

public IEnumerator lichtwechsel1 () {
		while(true){
		// Objects whose index modulo 3 equals the step number get AUS and the rest get AN. Step 0
		// dims A, D and G, step 1 dims B, E and H, and step 2 dims only C and F.
		A.renderer.material = AUS;
		B.renderer.material = AN;
		C.renderer.material = AN;
		D.renderer.material = AUS;
		E.renderer.material = AN;
		F.renderer.material = AN;
		G.renderer.material = AUS;
		H.renderer.material = AN;
		
		yield return new WaitForSeconds(0.1f);
		
		A.renderer.material = AN;
		B.renderer.material = AUS;
		C.renderer.material = AN;
		D.renderer.material = AN;
		E.renderer.material = AUS;
		F.renderer.material = AN;
		G.renderer.material = AN;
		H.renderer.material = AUS;
		
		yield return new WaitForSeconds(0.1f);
		
		A.renderer.material = AN;
		B.renderer.material = AN;
		C.renderer.material = AUS;
		D.renderer.material = AN;
		E.renderer.material = AN;
		F.renderer.material = AUS;
		G.renderer.material = AN;
		H.renderer.material = AN;
		
		yield return new WaitForSeconds(0.1f);
	}
}
	
public IEnumerator fackeln(){
	while(true){
		// Timeline: at 0 s all three are lit, at 0.3 s fackel dims, at 0.6 s fackel relights, and
		// at 0.9 s both flames dim. They stay dim until the loop restarts at 1.2 s.
		fackel.renderer.material = AN2;
		flammerot.renderer.material = AN2;
		flammegelb.renderer.material = AN;
		
		yield return new WaitForSeconds(0.3f);
		
		fackel.renderer.material = AUS2;
		
		yield return new WaitForSeconds(0.3f);
		
		fackel.renderer.material = AN2;
		
		yield return new WaitForSeconds(0.3f);
		
		flammerot.renderer.material = AUS2;
		flammegelb.renderer.material = AUS;
		
		yield return new WaitForSeconds(0.3f);
	}
}

}
