using UnityEngine;
using System.Collections;

/// <summary>
/// Fountain lighting. It cycles the spotlight, the lamp materials and the mist colour while the
/// fountains are on, and resets everything when they are off.
/// </summary>
[System.Serializable]
public class FluterMitte : MonoBehaviour
{
		public Material gelbAUS;//	Material	AB-Material gelb
	public Material gelbAN;//	Material	AN-Material gelb

public Material rotAUS;//	Material	AB-Material rot
public Material rotAN;//	Material	AN-Material rot

public Material grunAUS;//	Material	AB-Material grün
public Material grunAN;//	Material	AN-Material grün

public Material orangeAUS;//	Material	AB-Material orange
public Material orangeAN;//	Material	AN-Material orange

public Material blauAUS;//	Material	AB-Material blau
public Material blauAN;//	Material	AN-Material blau
	
public GameObject[] gelb;//	Array	im Array kommen alle GameObjects die im Lichtspiel gelb aufleuchten sollen
public GameObject[] rot;//	Array	im Array kommen alle GameObjects die im Lichtspiel rot aufleuchten sollen
public GameObject[] grun;//	Array	im Array kommen alle GameObjects die im Lichtspiel grün aufleuchten sollen
public GameObject[] orange;//	Array	im Array kommen alle GameObjects die im Lichtspiel orange aufleuchten sollen
public GameObject[] blau;//	Array	im Array kommen alle GameObjects die im Lichtspiel blau aufleuchten sollen

	
	
	

public bool aktiv;//	bool	hier wird geprüft ob die Fontanen an oder aus sind
/// <summary>
/// Stops Update from restarting lichtwechsel every frame while the start conditions stay true. The
/// reset branch clears it.
/// </summary>
public bool onetime;//	bool	sorgt dafür dass die Lichtspiel nur einmal gestarte werden kann
public GameObject licht;//	GameObject	beinhaltet Spotlight um Leuchtwirkung des aktuell angezeigten wassers zu bekommen

public GameObject nebel;//	GameObject	ist unter dem Wasser und färbt es je nach Lichtspiel um

public void Start () {
	
}



public void Update () {
	

	
	
	
	
	
	// The key and the mouse click in OnMouseOver do the same thing: they play the fountain
	// animation and flip aktiv.
	if (Input.GetKeyUp("8")){
		animation.Play();
		aktiv=!aktiv;
		
		
	}
	
	// Starts the colour cycle only while Steuerung.stellung is 0. Any other value keeps the show
	// from starting.
	if(aktiv==true&&onetime==false&&Steuerung.stellung==0){
		onetime=true;
		licht.light.enabled = true;
		
		StartCoroutine("lichtwechsel");
	}
	// Runs every frame for as long as the condition holds, not just once. This forces all lamps,
	// the spotlight and the mist to the off state while the central control, the off switch or
	// strobe mode is in charge.
	if (Steuerung.stellung == 1 || aktiv == false || Strobo.pos){
		
		// This also ends lichtwechsel, which otherwise never leaves its loop.
		StopAllCoroutines();
		licht.light.enabled = false;
		//für Schleife mit allen GameObjects in der Liste sind alle Materialien wieder im AUS-Modus
		for( int i = 0; i < grun.Length; i++){
			// The loop bound comes from grun alone. gelb, rot, orange and blau need at least as
			// many entries as grun.
			grun[i].renderer.material = grunAUS;
			gelb[i].renderer.material = gelbAUS;
			rot[i].renderer.material = rotAUS;
			orange[i].renderer.material = orangeAUS;
			blau[i].renderer.material = blauAUS;
			
		}
		// Clearing the flag lets the cycle start again once the fountains are back on and the stop
		// conditions no longer hold.
		onetime=false;
		// This white is overwritten in the same frame by the grey below unless strobe mode is on.
		// The white stays only while Strobo.pos is true and stellung is not 1.
		nebel.particleSystem.renderer.material.SetColor ("_Emission", new Color32(255, 255, 255, 0));
		//setzt Nebelfarbe auf aus
		
	}if(aktiv == false && Strobo.pos == false || Steuerung.stellung == 1){
		// && binds tighter than ||, so this means: fountains off and no strobe, or stellung 1.
		nebel.particleSystem.renderer.material.SetColor ("_Emission", new Color32(81, 81, 82, 0));//Setzt Nebelfarbe zurück
	}

}

/// <summary>
/// Endless colour cycle in the order green 5 s, yellow 2 s, red 3 s, orange 2 s, blue 1 s, which is
/// 13 s per round. Only indices 0 and 1 of each array are used, so each array needs at least two
/// entries. Only StopAllCoroutines ends the loop.
/// </summary>
public IEnumerator lichtwechsel(){
	while(true){

		licht.light.color=Color.green;
		grun[0].renderer.material = grunAN;
		gelb[0].renderer.material = gelbAUS;
		rot[0].renderer.material = rotAUS;
		orange[0].renderer.material = orangeAUS;
		blau[0].renderer.material = blauAUS;
		
		grun[1].renderer.material = grunAN;
		gelb[1].renderer.material = gelbAUS;
		rot[1].renderer.material = rotAUS;
		orange[1].renderer.material = orangeAUS;
		blau[1].renderer.material = blauAUS;
		nebel.particleSystem.renderer.material.SetColor ("_Emission", new Color32(71, 255, 103, 0));
		
		yield return new WaitForSeconds(5);//wartet auf einem Farbwechsel
		
		licht.light.color=Color.yellow;
		grun[0].renderer.material = grunAUS;
		gelb[0].renderer.material = gelbAN;
		rot[0].renderer.material = rotAUS;
		orange[0].renderer.material = orangeAUS;
		blau[0].renderer.material = blauAUS;
		
		grun[1].renderer.material = grunAUS;
		gelb[1].renderer.material = gelbAN;
		rot[1].renderer.material = rotAUS;
		orange[1].renderer.material = orangeAUS;
		blau[1].renderer.material = blauAUS;
		nebel.particleSystem.renderer.material.SetColor ("_Emission", new Color32(237, 255, 64, 0));
		
		yield return new WaitForSeconds(2);
		
		licht.light.color=Color.red;
		grun[0].renderer.material = grunAUS;
		gelb[0].renderer.material = gelbAUS;
		rot[0].renderer.material = rotAN;
		orange[0].renderer.material = orangeAUS;
		blau[0].renderer.material = blauAUS;
		
		grun[1].renderer.material = grunAUS;
		gelb[1].renderer.material = gelbAUS;
		rot[1].renderer.material = rotAN;
		orange[1].renderer.material = orangeAUS;
		blau[1].renderer.material = blauAUS;
		nebel.particleSystem.renderer.material.SetColor ("_Emission", new Color32(255, 73, 73, 0));
		
		yield return new WaitForSeconds(3);
		
		// Same orange as the mist below, 255/132/53, so the spotlight and the mist match.
		licht.light.color=new Color32(255, 132, 53, 0);
		grun[0].renderer.material = grunAUS;
		gelb[0].renderer.material = gelbAUS;
		rot[0].renderer.material = rotAUS;
		orange[0].renderer.material = orangeAN;
		blau[0].renderer.material = blauAUS;
		
		grun[1].renderer.material = grunAUS;
		gelb[1].renderer.material = gelbAUS;
		rot[1].renderer.material = rotAUS;
		orange[1].renderer.material = orangeAN;
		blau[1].renderer.material = blauAUS;
		nebel.particleSystem.renderer.material.SetColor ("_Emission", new Color32(255, 132, 53, 0));
		
		yield return new WaitForSeconds(2);
		
		licht.light.color=Color.blue;
		grun[0].renderer.material = grunAUS;
		gelb[0].renderer.material = gelbAUS;
		rot[0].renderer.material = rotAUS;
		orange[0].renderer.material = orangeAUS;
		blau[0].renderer.material = blauAN;
		
		grun[1].renderer.material = grunAUS;
		gelb[1].renderer.material = gelbAUS;
		rot[1].renderer.material = rotAUS;
		orange[1].renderer.material = orangeAUS;
		blau[1].renderer.material = blauAN;
		nebel.particleSystem.renderer.material.SetColor ("_Emission", new Color32(79, 89, 255, 0));
		
		yield return new WaitForSeconds(1);
		
	}
}
//animiert Fontanen auf der Mausklick
public void OnMouseOver () {
	// Mouse version of key 8. It fires on button release while the cursor is over this object's
	// collider.
	if (Input.GetMouseButtonUp(0)){
		animation.Play();
		aktiv=!aktiv;
	}
	}
}
