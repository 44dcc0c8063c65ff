/*
 * Sends Fly to the components on this object, with true from infly and false from outfly.
 */
using System;
using UnityEngine;

[Serializable]
public class ss2 : MonoBehaviour
{
	//Unterfunktionen//
	public virtual void infly ()
	{
		gameObject.SendMessage("Fly",true);
	}
	//ENDE//

	//Unterfunktionen//
	public virtual void outfly ()
	{
		gameObject.SendMessage("Fly",false);
	}
	//ENDE//
	//ENDE// 
}
