/*
 * Drives an options menu in the top-right corner, drawn with Unity's immediate-mode GUI, and
 * pushes the chosen values into the scene. OnGUI mostly writes fields: its sliders and toggles
 * store volumes, field of view, light angle and reverb. Update reads those fields every frame and
 * applies them to the audio listener, audio sources, cameras, light and reverb zone. Each panel's
 * visibility is a bool, and opening one panel clears the others. Most labels are looked up in
 * string arrays indexed by the static lang, and the high-score panel passes the name and play time
 * to the Highscore component's coroutines.
 */
using UnityEngine;
using System.Collections;

public class Dropdown : MonoBehaviour {
public Highscore Highscore;
public bool optionenpressed = false;
public bool soundpressed = false;
public bool effektepressed = false;
public bool sprachepressed = false;
public bool extraspressed = false;
public bool highscorepressed = false;

/// <summary>
/// This is static, so every instance shares it. It starts at 0 and only the language buttons change
/// it, to 0, 1 or 2. Every localized array is indexed with it, so each array needs at least three
/// entries or the GUI throws once lang is 2.
/// </summary>
static public int lang;

public GUIStyle style;
public GUIStyle style2;
public GUIStyle style3;

public GameObject mikro;
public GameObject[] humans;

public float mainvolumeslider;
public float armvolumeslider;
public float umgebungvolumeslider;
public float mikrovolumeslider;
public float ambientslider;
public float viewslider;
public float sonneslider;
public float reverbslider;

public bool reverbbool = true;
/// <summary>
/// The effects panel buttons set this together with GondelHinten.spots. Because it is static, it
/// can be read without a reference to this component.
/// </summary>
static public bool spots_m = true;

public GameObject arm;
public GameObject umgebung;
public GameObject[] cams;
public GameObject licht;
public GameObject budenobj;
public GameObject[] screens;
public GameObject kassiererin;
public Material screenofff;
public Material screenon;
public ss2 logo;

public bool hudbool = true;
public GameObject[] hud;

public GameObject reverb;
public GameObject vorkasse;

public bool onetime;

public string[] optionen;
public string[] sound;
public string[] effekte;
public string[] sprache;
public string[] beenden;
public string[] extras;
public string[] geslaut;
public string[] armlaut;
public string[] umgeblaut;
public string[] mikrolaut;
public string[] humankasse;
public string[] sichtfeld;
public string[] texturenqualitat;
public string[] reset;
public string[] kassier;
public string[] lichts;
public string[] an;
public string[] aus;
public string[] menschen;
public string[] gondel;
public string[] strobofreq;
public string[] gspots;
public string[] screentv;
public string[] sonne;
public string[] buden;
public string[] hall;
public string[] hallstrong;
public string[] schnee;
public string[] rain;
public string[] highscore;
public string[] eintragen;
public string[] refresh;
public string[] zeit;
public string[] deinname;
public string[] minuten;
public string plname;
/// <summary>
/// This is nonzero once a name has been submitted, and it is saved under "playerlock". While it is
/// nonzero, the name is drawn as a read-only label instead of a text field.
/// </summary>
public int playereingabe = 0;

/// <summary>
/// These assignments overwrite any values set in the inspector. Reverb 1200, view 60 and light
/// angle 196 match the values the reset buttons restore.
/// </summary>
void Start () 
{
mainvolumeslider = 1;
armvolumeslider = 0.4f;
umgebungvolumeslider = 0.5f;
mikrovolumeslider = 1;
ambientslider = 0.2f;
viewslider = 60;
sonneslider = 196;
reverbslider = 1200;

// PlayerPrefs returns 0 and an empty string for missing keys, so on a first run the name stays
// editable and starts blank.
playereingabe = PlayerPrefs.GetInt ("playerlock");
plname = PlayerPrefs.GetString("Player");
// The coroutine runs independently, so Start returns at once.
StartCoroutine(fly());
}

/// <summary>
/// Every value is reapplied each frame rather than only when it changes, so a slider moved in OnGUI
/// takes effect on the next Update.
/// </summary>
void Update () {
	// The toggle fires on key release, so holding H flips the HUD only once.
	if (Input.GetKeyUp(KeyCode.H)) hudbool = !hudbool;
	
	// hud must hold at least four objects; any elements beyond index 3 are left untouched.
	if (hudbool){
	hud[0].active = true;
	hud[1].active = true;
	hud[2].active = true; 
	hud[3].active = true;
	}
	else {
	hud[0].active = false;
	hud[1].active = false;
	hud[2].active = false;
	hud[3].active = false;
	}
	
	// The reverb object must carry an AudioReverbZone; it is looked up again on every frame.
	if (reverbbool)
	((AudioReverbZone)reverb.GetComponent(typeof(AudioReverbZone))).enabled = true;
	else ((AudioReverbZone)reverb.GetComponent(typeof(AudioReverbZone))).enabled = false;
	
	// arm, umgebung and mikro each need an AudioSource.
	AudioListener.volume = mainvolumeslider;
	arm.audio.volume = armvolumeslider;
	umgebung.audio.volume = umgebungvolumeslider;
	mikro.audio.volume = mikrovolumeslider;
	
		
	// cams needs at least nine elements, and each must have a Camera.
	cams[0].camera.fieldOfView = viewslider;
	cams[1].camera.fieldOfView = viewslider;
	cams[2].camera.fieldOfView = viewslider;
	cams[3].camera.fieldOfView = viewslider;
	cams[4].camera.fieldOfView = viewslider;
	cams[5].camera.fieldOfView = viewslider;
	cams[6].camera.fieldOfView = viewslider;
	cams[7].camera.fieldOfView = viewslider;
	cams[8].camera.fieldOfView = viewslider;
	
	
	// The angles are copied, only y is changed, and the result is written back, because the
	// property returns a struct. x and z keep their values; for example, sonneslider 196 sets the
	// local y rotation to 196 degrees.
	Vector3 angles = licht.transform.localEulerAngles;
	angles.y = sonneslider;
	licht.transform.localEulerAngles = angles;
	
	((AudioReverbZone)reverb.GetComponent(typeof(AudioReverbZone))).reverb = (int)reverbslider;
	
}

/// <summary>
/// GUI.Button returns true only on the click event, so each state change happens once per click
/// even though OnGUI runs several times per frame. The panel blocks are independent ifs, so only
/// the pressed flags decide what is drawn.
/// </summary>
void OnGUI() {
// This button only opens the menu; the "-" button below it closes the menu and every panel.
if (GUI.Button(new Rect(Screen.width - 100,0,100,20), optionen[lang], style2) && optionenpressed == false) optionenpressed = true;

if (optionenpressed == true){
//Button Close
if (GUI.Button(new Rect(Screen.width - 125,0,20,20), "-", style2)) {optionenpressed = false; effektepressed = false; sprachepressed = false; soundpressed = false; extraspressed = false; highscorepressed = false;}
if (GUI.Button(new Rect(Screen.width - 100,20,100,20), sound[lang], style2) && soundpressed == false) {soundpressed = true; effektepressed = false; sprachepressed = false; extraspressed = false; highscorepressed = false;}
if (GUI.Button(new Rect(Screen.width - 100,40,100,20), effekte[lang], style2) && effektepressed == false) {sprachepressed = false; effektepressed = true; soundpressed = false; extraspressed = false; highscorepressed = false;}
if (GUI.Button(new Rect(Screen.width - 100,80,100,20), sprache[lang], style2) && sprachepressed == false) {sprachepressed = true; effektepressed = false; soundpressed = false; extraspressed = false; highscorepressed = false;}
if (GUI.Button(new Rect(Screen.width - 100,100,100,20), highscore[lang], style2) && highscorepressed == false) {sprachepressed = false; effektepressed = false; soundpressed = false; extraspressed = false; highscorepressed = true;}

// Unlike its siblings, this button does not check its own flag first, so a repeated click just
// sets the same state again.
if (GUI.Button(new Rect(Screen.width - 100,60,100,20), menschen[lang], style2)) {sprachepressed = false; effektepressed = false; soundpressed = false; extraspressed = true; highscorepressed = false;}
if (GUI.Button(new Rect(Screen.width - 100,120,100,20), beenden[lang], style2)) Application.Quit();
}

if (soundpressed == true){
GUI.Box(new Rect(Screen.width -350,20,250,270), "", style2);
if (GUI.Button(new Rect(Screen.width - 350,20,25,25), "X", style2)) soundpressed = false;
// GUI.Button is used here as a label; its return value is discarded, so clicking it does nothing.
GUI.Button( new Rect(Screen.width -350,30,250,20), "<b>" + geslaut[lang] + "</b>" , style);
mainvolumeslider = GUI.HorizontalSlider(new Rect(Screen.width -275,60,100,50), mainvolumeslider, 0f, 1.0f);
GUI.Button( new Rect(Screen.width -350,80,250,20), "<b>" + armlaut[lang] + "</b>" , style);
armvolumeslider = GUI.HorizontalSlider(new Rect(Screen.width -275,110,100,50), armvolumeslider, 0f, 1.0f);
GUI.Button( new Rect(Screen.width -350,140,250,20), "<b>" + mikrolaut[lang] + "</b>" , style);
mikrovolumeslider = GUI.HorizontalSlider(new Rect(Screen.width -275,160,100,20), mikrovolumeslider, 0f, 1.0f);

GUI.Button( new Rect(Screen.width -350,190,250,20), "<b>" + hall[lang] + "</b>" , style);
reverbbool = GUI.Toggle(new Rect(Screen.width -230,205,250,20), reverbbool, "");

GUI.Button( new Rect(Screen.width -350,235,250,20), "<b>" + hallstrong[lang] + "</b>" , style);
// The range is 200 to 1800. Update truncates the value to an int before writing it to the reverb
// zone.
reverbslider = GUI.HorizontalSlider(new Rect(Screen.width -275,255,100,20), reverbslider, 200f, 1800f);
if (GUI.Button( new Rect(Screen.width -350,250,70,20), reset[lang], style2)) reverbslider = 1200;

}

if (effektepressed == true){

GUI.Box(new Rect(Screen.width -350,20,250,500), "", style2);
if (GUI.Button(new Rect(Screen.width - 350,20,25,25), "X", style2)) effektepressed = false;
GUI.Button( new Rect(Screen.width -350,30,250,20), "<b>" + sichtfeld[lang] + "</b>" , style);
// The field of view for all nine cameras is kept between 5 and 160 degrees.
viewslider = GUI.HorizontalSlider(new Rect(Screen.width -275,60,100,20), viewslider, 5, 160);
if (GUI.Button( new Rect(Screen.width -350,55,70,20), reset[lang], style2)) viewslider = 60;
GUI.Button( new Rect(Screen.width -350,85,250,20), "<b>" + lichts[lang] + "</b>" , style);
if (GUI.Button( new Rect(Screen.width -285,115,70,20), an[lang], style2)) licht.light.shadows = LightShadows.Hard;
if (GUI.Button( new Rect(Screen.width -235,115,70,20), aus[lang], style2)) licht.light.shadows = LightShadows.None;
GUI.Button( new Rect(Screen.width -350,150,250,20), "<b>" + strobofreq[lang] + "</b>" , style);
// Each click adds 0.002. The value is shown rounded to three decimals, for example 0.0137 becomes
// 13.7, then 14, then 0.014.
if (GUI.Button(new Rect(Screen.width - 200, 180, 10, 20), ">", style)) Strobo.freq += 0.002f;
if (GUI.Button(new Rect(Screen.width - 255, 180, 50, 20), (Mathf.Round(Strobo.freq * 1000) / 1000).ToString(), style)) {}
// Decrementing stops once freq is at most 0.002, so these clicks never take a positive value below
// zero, for example 0.005 becomes 0.003, then 0.001, then stays.
if (GUI.Button(new Rect(Screen.width - 270, 180, 10, 20), "<", style)) if (Strobo.freq > 0.002f) Strobo.freq -= 0.002f;
GUI.Button( new Rect(Screen.width -350,210,250,20), "<b>" + gspots[lang] + "</b>" , style);
if (GUI.Button( new Rect(Screen.width -285,240,70,20), an[lang], style2)) {GondelHinten.spots = true; spots_m = true;}
if (GUI.Button( new Rect(Screen.width -235,240,70,20), aus[lang], style2)) {GondelHinten.spots = false; spots_m = false;}
GUI.Button( new Rect(Screen.width -350,270,250,20), "<b>" + screentv[lang] + "</b>" , style);
// screens[0] needs a component named "Mov1" and screens[1] one named "Mov". A missing component
// gives null here and then an exception.
if (GUI.Button( new Rect(Screen.width -285,300,70,20), an[lang], style2)) {((Behaviour)screens[0].GetComponent("Mov1")).enabled = true; ((Behaviour)screens[1].GetComponent("Mov")).enabled = true; screens[0].renderer.material = screenon; screens[1].renderer.material = screenon;}
if (GUI.Button( new Rect(Screen.width -235,300,70,20), aus[lang], style2)) {((Behaviour)screens[0].GetComponent("Mov1")).enabled = false; ((Behaviour)screens[1].GetComponent("Mov")).enabled = false; screens[0].renderer.material = screenofff; screens[1].renderer.material = screenofff;}
GUI.Button( new Rect(Screen.width -350,330,250,20), "<b>" + sonne[lang] + "</b>" , style);
// The light's y angle ranges from 0 to 360 degrees.
sonneslider = GUI.HorizontalSlider(new Rect(Screen.width -275,360,100,20), sonneslider, 0, 360);
if (GUI.Button( new Rect(Screen.width -350,355,70,20), reset[lang], style2)) sonneslider = 196;
GUI.Button( new Rect(Screen.width -350,390,250,20), "<b>" + schnee[lang] + "</b>" , style);
// These buttons only set static flags on TagNacht2; this class does nothing else with snow or
// rain.
if (GUI.Button( new Rect(Screen.width -285,420,70,20), an[lang], style2)) TagNacht2.snow = true;
if (GUI.Button( new Rect(Screen.width -235,420,70,20), aus[lang], style2)) TagNacht2.snow = false;
GUI.Button( new Rect(Screen.width -350,450,250,20), "<b>" + rain[lang] + "</b>" , style);
if (GUI.Button( new Rect(Screen.width -285,480,70,20), an[lang], style2)) TagNacht2.rain = true;
if (GUI.Button( new Rect(Screen.width -235,480,70,20), aus[lang], style2)) TagNacht2.rain = false;

}

if (extraspressed==true){
GUI.Box(new Rect(Screen.width -250,20,150,250), "", style2);
if (GUI.Button(new Rect(Screen.width - 250,20,25,25), "X", style2)) extraspressed = false;
GUI.Button( new Rect(Screen.width -300,30,250,20), "<b>" + gondel[lang] + "</b>" , style);
// humans needs at least three entries.
if (GUI.Button( new Rect(Screen.width -230,60,70,20), an[lang], style2)) {humans[0].active = true; humans[1].active = true; humans[2].active = true;}
if (GUI.Button( new Rect(Screen.width -180,60,70,20), aus[lang], style2)) {humans[0].active = false; humans[1].active = false; humans[2].active = false;}
GUI.Button( new Rect(Screen.width -300,90,250,20), "<b>" + kassier[lang] + "</b>" , style);
if (GUI.Button( new Rect(Screen.width -230,120,70,20), an[lang], style2)) kassiererin.active = true;
if (GUI.Button( new Rect(Screen.width -180,120,70,20), aus[lang], style2)) kassiererin.active = false;
GUI.Button( new Rect(Screen.width -300,210,250,20), "<b>" + humankasse[lang] + "</b>" , style);
if (GUI.Button( new Rect(Screen.width -230,240,70,20), an[lang], style2)) vorkasse.active = true;
if (GUI.Button( new Rect(Screen.width -180,240,70,20), aus[lang], style2)) vorkasse.active = false;
GUI.Button( new Rect(Screen.width -300,150,250,20), "<b>" + buden[lang] + "</b>" , style);
if (GUI.Button( new Rect(Screen.width -230,180,70,20), an[lang], style2)) budenobj.active = true;
if (GUI.Button( new Rect(Screen.width -180,180,70,20), aus[lang], style2)) budenobj.active = false;
}

if (sprachepressed) {
GUI.Box(new Rect(Screen.width -250,20,150,60), "", style2);
if (GUI.Button(new Rect(Screen.width - 250,20,20,25), "X", style2)) sprachepressed = false;
// The index chosen here picks the entry in every localized array on the next GUI pass.
if (GUI.Button(new Rect(Screen.width - 200,30,50,20), "Deutsch", style2)) lang = 0;
if (GUI.Button(new Rect(Screen.width - 250,50,150,20), "English", style2)) lang = 1;
if (GUI.Button(new Rect(Screen.width - 250,70,150,20), "Français", style2)) lang = 2;
}
if (highscorepressed){
// The panel is a 250 by 270 box centered on the screen, so it moves with the resolution, unlike
// the right-anchored panels.
GUI.Box(new Rect(Screen.width / 2 - 125,Screen.height / 2 -135,250,270), "", style2);
if (GUI.Button(new Rect(Screen.width / 2 - 125, Screen.height / 2 - 135,25,25), "X", style2)) highscorepressed = false;

GUI.Button( new Rect(Screen.width / 2 - 125,Screen.height / 2 -120,250,20), "<b>" + zeit[lang] + "</b>" + "\n" + Highscore.spielzeit.ToString() + " " + minuten[lang], style);

GUI.Button( new Rect(Screen.width / 2 - 125,Screen.height / 2 -80,250,20), "<b>" + deinname[lang] + "</b>" , style);
	
// The text field is limited to 15 characters.
if (playereingabe==0) plname = GUI.TextField(new Rect(Screen.width / 2 -75,Screen.height / 2 - 60,150,20), plname, 15);
else GUI.Button(new Rect(Screen.width / 2 -75,Screen.height / 2 -60,150,20), plname, style);

// On submit, the lock and name are saved first. An empty name is then replaced with "Anonymous"
// and saved again, so an empty entry is stored as "Anonymous".
if (GUI.Button (new Rect(Screen.width / 2 - 125,Screen.height / 2 -40,250,20), eintragen[lang], style2)){
	playereingabe=1;
	PlayerPrefs.SetInt ("playerlock",playereingabe);
	PlayerPrefs.SetString("Player", plname);
	
	if (string.IsNullOrEmpty(plname)){
	plname = "Anonymous";
	PlayerPrefs.SetInt ("playerlock",playereingabe);
	PlayerPrefs.SetString("Player", plname);
	} 
	// The post runs as a coroutine on this component with the current play time.
	StartCoroutine(Highscore.postScore(plname,Highscore.spielzeit));
}

GUI.Button( new Rect(Screen.width / 2 - 125,Screen.height / 2 + 40,250,20), "\n \n" + Highscore.scoretext , style);

// This starts a fetch whose text appears through Highscore.scoretext on later frames.
if (GUI.Button (new Rect(Screen.width / 2 - 125, Screen.height / 2 + 110, 250, 20), refresh[lang], style2)) StartCoroutine(Highscore.getScores());

GUI.Button( new Rect(Screen.width / 2 - 125, Screen.height / 2 - 20 ,250,20), "_______________________\n \n <b> Top 5 </b>" , style);
GUI.Button( new Rect(Screen.width / 2 - 125,Screen.height / 2 + 90,250,20), "_______________________" , style);

// These rank numbers sit to the left of the score text and use the same line breaks, so rank n
// lines up with line n of scoretext.
GUI.Button( new Rect(Screen.width / 2 - 220,Screen.height / 2 + 40,250,20), "\n" + "<b>" + "1." + "</b>" + "\n 2. \n 3. \n 4. \n 5." , style);
}
}

/// <summary>
/// This calls infly, waits five seconds of scaled game time, then calls outfly; Start starts it
/// once.
/// </summary>
IEnumerator fly () 
{
	logo.infly();
	yield return new WaitForSeconds (5);
	logo.outfly();
}
}
