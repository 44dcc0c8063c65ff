using UnityEngine;
using System.Collections;
using System.IO;		
using Boo.Lang.Runtime;

[System.Serializable]
public partial class JingleStream : MonoBehaviour {
	
	public string[] JingleNames; //legt Array vom Typ String an (längenflexibler Container für 
								//alle Songnamen aus dem Jingle-Ordner)
	
	[System.NonSerialized]
	public static int JingleNummer ; //gibt die Lage des aufzurufenden Songnames im JingleNames Array an.
											//JingleNummer ist eine Variable, die andere Scripts "sehen" und ansteuern können
	
	public GameObject  source; 


	public  void  Start (){
		//Array wird mit Anzahl der Lieder im Ordner aus dem Unity-Pfad versehen		
		JingleNames = Directory.GetFiles(RuntimeServices.op_Addition(Application.dataPath, "/Jingles/"), "*.ogg");
	
	}
	
/// <summary>
/// IEnumerator wird (von unity) aufgerufen, den erstellen Browser (www) mit dem Streampfad nach dafür,
/// dass die Audiodateien direkt in ein AudioClip-Format geladen werden sollen
/// </summary>

public virtual IEnumerator laden(){
	// Throws if the folder held no OGG files, since index 0 is then out of range.
	WWW www = new WWW(RuntimeServices.op_Addition("file://", JingleNames[JingleNummer])); // www übergibt nun den gewählten Songnamen in den Streampfad
		// The clip is read only after the download finishes.
		yield return www;
		// Streams the file while playing instead of decoding it fully first.
		source.audio.clip = www.GetAudioClip(true, true, AudioType.OGGVORBIS);
		source.audio.Play();
	}
}
