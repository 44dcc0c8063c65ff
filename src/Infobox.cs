/*
 * Downloads three news texts when the network is reachable and shows one of them in a closable
 * box, chosen by Dropdown.lang as 0, 1 or 2. Start fills text1 to text3 from the downloads, and
 * OnGUI draws the chosen text each frame. While connect is false, OnGUI replaces the texts with
 * offline messages.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Infobox : MonoBehaviour {
	public bool connect;
	public bool show = true;
	public GUIStyle mystyle;
	public string text1;
	public string text2;
	public string text3;
	
	public WWW www1;
	public WWW www2;
	public WWW www3;
	
	IEnumerator Start () {
		if (Application.internetReachability != NetworkReachability.NotReachable) {

		www1 = new WWW ("http://news.example/news/deutsch.txt");
		www2 = new WWW ("http://news.example/news/english.txt");
		www3 = new WWW ("http://news.example/news/franzoesisch.txt");
		
		// All three requests run at once, and these yields only wait until each has finished.
		yield return www1;
		yield return www2;
		yield return www3;

		if (www1.error != null)
			connect = false;
		else
			connect = true;
			
		if (connect == true) {
			text1 = www1.data;
			
			text2 = www2.data;
			
			text3 = www3.data;
			}
		}			
	}
	
	void OnGUI () {
		if (show) {
		GUI.Box (new Rect(Screen.width/2-150, Screen.height/2-100,300,200), "", mystyle);

		if (GUI.Button(new Rect(Screen.width/2-150, Screen.height/2-100,25,25),"X", mystyle))
			show= false;
				
		if (Dropdown.lang == 0)
				GUI.Button (new Rect(Screen.width/2-120, Screen.height/2-70,150,20), "Hi,\n" + text1, mystyle);
		
		if (Dropdown.lang == 1)
				GUI.Button (new Rect(Screen.width/2-120, Screen.height/2-70,150,20), "Hi,\n" + text2, mystyle);
		
		if (Dropdown.lang == 2)
				GUI.Button (new Rect(Screen.width/2-120, Screen.height/2-70,150,20), "Salut,\n" + text3, mystyle);	
		}
		
		// connect starts false, so these messages show until Start succeeds. They stay when the
		// network is unreachable.
		if (!connect) {
			text1 = "Internetverbindung für News erforderlich";
			text2 = "Internet connection required for news";
			text3 = "Accès internet nécessaire pour des informations";
		}
	}
}
