/*
 * Gates startup on a remote text check. It calls infly on ss2 and ss3, waits five seconds,
 * downloads the text at url and compares it with required. A match starts ready, which shows a
 * welcome hint, calls outfly and deactivates obj1 and obj2. A download error or a mismatch shows a
 * failure hint and quits.
 */
using UnityEngine;
using System.Collections;


/// <summary>
/// Beta Login.
/// 
/// Startup password protection for secure downloads.
/// </summary>


public class BetaLogin : MonoBehaviour {
	
	
	public string dataString;
	public string url="http://downloads.example/beta/freigabe0212.txt";
	
	public ss2 ss2;
	public ss2 ss3;
	
	public GameObject hint;

	public GameObject obj1;
	public GameObject obj2;
	
	public string required = "test";
	
	public IEnumerator Start() 
		{
			
			
			//turn on wait animation
			ss2.infly();
			ss3.infly();
			yield return new WaitForSeconds(5);
			
		   	// With no network reachability the coroutine simply ends, so neither ready nor
		   	// Application.Quit runs and obj1 and obj2 stay active.
		   	if (Application.internetReachability != NetworkReachability.NotReachable) {
		       	var www 		= new WWW(url);
				yield return www;
				
		        if (www.error != null) {
					(hint.GetComponent("GUIText") as GUIText).text = "Failed. Closing Game...";
					Application.Quit();
					
				}
				else {
					dataString 		= www.data;
	
					if (dataString==required) 
		       				StartCoroutine(ready());
		       	   	else {
						(hint.GetComponent("GUIText") as GUIText).text = "Failed. Closing Game...";
						Application.Quit();
					}
				
				}
			}
			
		}
	
	
	
	public IEnumerator ready() {
		
		// kind message text
		(hint.GetComponent("GUIText") as GUIText).text = "Connected. Have fun!";
		
		
		yield return new WaitForSeconds(2);
		
		
		// wait once then clean up
		ss2.outfly();
		ss3.outfly();
		yield return new WaitForSeconds(5);
		obj1.active = false;
		obj2.active = false;
	
		
	}
	
}
