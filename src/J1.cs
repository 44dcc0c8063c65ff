/*
 * Plays jingle on source's audio when the a key is released or this object is clicked, and shows
 * material AN while that clip plays and AUS otherwise.
 */
using UnityEngine;

[System.Serializable]
public class J1 : MonoBehaviour {
	public AudioClip jingle;
	public GameObject source;
	public GameObject music;
	public Material AN;
	public Material AUS;
	void Start () {
	}
	
	void Update () {
		if(Input.GetKeyUp("a")) laden();
		if (source.audio.clip == jingle && source.audio.isPlaying) renderer.material = AN; else renderer.material = AUS;
	}
	
	void OnMouseOver (){
		if (Input.GetMouseButtonUp(0)) laden();
	}
	
	public void laden() {
		source.audio.clip = jingle;
		source.audio.Play();
	}
}
