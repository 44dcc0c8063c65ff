using UnityEngine;
using System.Collections;

/// <summary>
/// Receives ss2's Fly message: true plays the object's fly clip forward, false backward from its end.
/// </summary>
public class Fliegen : MonoBehaviour {
	void Fly (bool rein) {
		if (rein) animation["fly"].speed = 1;
		else {
			animation["fly"].speed = -1;
			animation["fly"].time = animation["fly"].length;
		}
		animation.Play();
	}
}
