using UnityEngine;
using System;
using System.Collections;
using System.Linq;

/// <summary>
/// Play time and the online list for Dropdown's highscore panel. The server takes a name and a score
/// at url + "post" and answers the top five, one a line, at url + "top5".
/// </summary>
[System.Serializable]
public class Highscore : MonoBehaviour {
	public string url = "http://highscore.example/highscore/";
	public string scoretext = "";

	/// <summary>
	/// Whole minutes played so far.
	/// </summary>
	public int spielzeit {
		get { return (int)(Time.time / 60); }
	}

	public IEnumerator postScore(string name, int score) {
		WWW www = new WWW(url + "post?name=" + Uri.EscapeDataString(name) + "&score=" + score);
		yield return www;
		if (www.error != null) print("Highscore: " + www.error);
	}

	/// <summary>
	/// Puts the top five into scoretext, one a line; a failed request shows its error there instead.
	/// </summary>
	public IEnumerator getScores() {
		WWW www = new WWW(url + "top5");
		yield return www;
		if (www.error != null)
			scoretext = www.error;
		else
			scoretext = string.Join("\n", www.data.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).Take(5).ToArray());
	}
}
