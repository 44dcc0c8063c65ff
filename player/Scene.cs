// The scene that a Unity scene file would hold, built in code from blank placeholders: every game
// script on its own object named after its class, its fields filled by the rules of shared/DESIGN.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Scene
{
	/// <summary>
	/// The game's assembly, reached through one of its scripts. Only types from it count as game
	/// scripts, both here and in Named.
	/// </summary>
	static readonly Assembly game = typeof(Steuerung).Assembly;
	/// <summary>
	/// Only public instance fields are filled, as an inspector would show them.
	/// </summary>
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public;

	// Array lengths: the highest index that the code uses, plus one.
	static readonly Dictionary<string, int> lengths = new Dictionary<string, int> {
		{ "Bock.fluter", 4 }, { "Bock.halos", 4 }, { "Welle.fluter", 4 }, { "Welle.halos", 4 },
		{ "Front.fluter", 4 }, { "Front.halos", 8 }, { "Strobo.strobos", 4 }, { "Strobo.halos", 4 },
		{ "Bugel.bugel", 6 }, { "Bugel.bugel2", 6 }, { "Bugel.bugel3", 6 }, { "Bugel.bugel4", 6 },
		{ "Kameras.cam", 8 }, { "Kameras.listener", 8 }, { "GondelHinten.gondelspots", 20 },
		{ "GondelHinten.gondelspotmats", 4 }, { "FluterMitte.gelb", 2 }, { "FluterMitte.rot", 2 },
		{ "FluterMitte.grun", 2 }, { "FluterMitte.orange", 2 }, { "FluterMitte.blau", 2 },
		{ "InnenSchalter.lampen", 4 }, { "Starten.platte", 3 }, { "Dropdown.humans", 3 },
		{ "Dropdown.cams", 9 }, { "Dropdown.screens", 2 }, { "Dropdown.hud", 4 },
		{ "Mov.textures", 100 }, { "Mov1.textures", 100 },
	};

	// Each lever's poses: two distinct values in 0..360.
	static readonly Dictionary<string, Vector3> poses = new Dictionary<string, Vector3> {
		{ "posAN", new Vector3(0, 0, 45) }, { "posEIN", new Vector3(0, 0, 45) }, { "posAUF", new Vector3(0, 0, 45) },
		{ "posAUFBAU", new Vector3(0, 0, 315) }, { "ANrot", new Vector3(0, 0, 45) }, { "ANpos", new Vector3(0, 0, 0.02f) },
	};

	// Shared objects, so that jobs that hand on to each other meet.
	static readonly Dictionary<string, string> shared = new Dictionary<string, string> {
		{ "Starten.platte[0]", "PlattformLinks" }, { "Starten.platte[1]", "PlattformMitte" }, { "Starten.platte[2]", "PlattformRechts" },
		{ "Stop.plat2", "PlattformLinks" }, { "Stop.plat", "PlattformMitte" }, { "Stop.plat3", "PlattformRechts" },
		{ "Podium.plattelinks", "PlattformLinks" }, { "Podium.plattemitte", "PlattformMitte" }, { "Podium.platterechts", "PlattformRechts" },
		{ "j.plat", "PlattformMitte" }, { "PlattTaster1.plat", "PlattformMitte" }, { "PlattTasterRunter.plat", "PlattformMitte" },
		{ "Bugel.plat", "PlattformMitte" }, { "Bugel.checkbugel", "Buegel" }, { "BugelControl.bugel", "Buegel" },
		{ "Play.musicobject", "MusikPlayer" }, { "MStop.musicobject", "MusikPlayer" }, { "Volume.musikobject", "MusikPlayer" },
		{ "Mikro.music", "MusikPlayer" }, { "Schaukel.sound", "Motor" }, { "Dropdown.arm", "Motor" },
		{ "Dropdown.licht", "TagNacht2" }, { "Dropdown.screens[0]", "Mov1" }, { "Dropdown.screens[1]", "Mov" },
		{ "Dropdown.cams[8]", "Pultkamera" }, { "Dropdown.logo", "ss2" }, { "BetaLogin.ss2", "ss2" }, { "BetaLogin.ss3", "ss3" },
		{ "Kameras.pultcam", "Pultkamera" }, { "Kameras.pultlistener", "Pultkamera" },
		{ "Kameras.jinglecam", "Jinglekamera" }, { "Kameras.jinglelistener", "Jinglekamera" },
		{ "Kameras.fogcam", "Nebelkamera" }, { "Kameras.foglistener", "Nebelkamera" },
		{ "Tur.tur", "Tur" },
	};

	/// <summary>
	/// Maps a key "Class.field", or "Class.field[i]" for an array element, to the object that
	/// several fields must share. The table is checked first and then the patterns, so
	/// "Kameras.cam[3]" gives "Kamera3". A key of length 9 means a class name of two characters.
	/// Null means the field gets an object of its own.
	/// </summary>
	static string Shared(string key)
	{
		string name;
		if (shared.TryGetValue(key, out name)) return name;
		string field = key.Split('[')[0];
		if (field.EndsWith(".leistung40")) return "Leistung40";
		if (field.EndsWith(".leistung100")) return "Leistung100";
		if (key.StartsWith("J") && key.EndsWith(".source") && (key.Length == 9 || key.StartsWith("JingleStream"))) return "Jingle";
		if (field == "Kameras.cam" || field == "Kameras.listener" || field == "Dropdown.cams") return "Kamera" + key.Split('[')[1].TrimEnd(']');
		return null;
	}

	/// <summary>
	/// The one script of each chosen class, by class name. Value hands these out, so a field of a
	/// script's type reaches the script that Build placed.
	/// </summary>
	static readonly Dictionary<string, MonoBehaviour> scripts = new Dictionary<string, MonoBehaviour>();

	/// <summary>
	/// A name that already has an object reuses it, so every key that maps to the same name meets
	/// on one object. Only a newly made object is dressed here.
	/// </summary>
	static GameObject Object(string name)
	{
		GameObject o = Engine.Find(name);
		if (o != null) return o;
		o = new GameObject(name);
		Dress(o);
		return o;
	}

	static void Clip(GameObject o, string clip, string property, float from, float to, float length)
	{
		o.animation.AddClip(clip, property, from, to, length);
	}

	// The clips, components and starting states that the scene gives its objects.
	static void Dress(GameObject o)
	{
		string n = o.name;
		// Dressing depends only on the object's name, so placeholders made by Object get their
		// clips the same way as script objects.
		if (n.StartsWith("Plattform")) Clip(o, n, "position.y", 0, -0.7f, 6);
		if (n == "Buegel") Clip(o, "B1", "rotation.x", 0, 288, 2);
		if (n.StartsWith("Bugel.bugel") && n.Contains("["))
		{
			int i = int.Parse(n.Split('[')[1].TrimEnd(']'));
			// For the Bugel.bugel array, elements 2 to 5 get the clips B2 to B5. For bugel2,
			// bugel3 and bugel4, elements 1 to 5 get B1 to B5. Element 0 never gets a clip.
			if (i >= 1 && (i >= 2 || !n.StartsWith("Bugel.bugel["))) Clip(o, "B" + i, "rotation.x", 0, 288, 2);
		}
		if (n == "KontrollEingang.links") Clip(o, "Links", "rotation.y", 360, 270, 2);
		if (n == "KontrollEingang.rechts") Clip(o, "Rechts", "rotation.y", 360, 270, 2);
		if (n == "KontrollEingang.links2") Clip(o, "Links2", "rotation.y", 180, 270, 2);
		if (n == "KontrollEingang.rechts2") Clip(o, "Rechts2", "rotation.y", 180, 270, 2);
		// Starts these two at 180 degrees, where their clips begin, so they do not jump on the
		// first frame.
		if (n == "KontrollEingang.links2" || n == "KontrollEingang.rechts2") o.transform.localEulerAngles = new Vector3(0, 180, 0);
		if (n == "KontrollEingang.schieber" || n == "KontrollEingang.schieber2") Clip(o, "Schieber", "position.z", 0, 1, 2);
		if (n == "Tur") Clip(o, "Tur", "rotation.y", 0, 218, 2);
		if (n == "Scheibe") Clip(o, "Scheibe", "position.y", 0, 1.2f, 2);
		if (n == "FluterMitte") Clip(o, "Fontaene", "position.y", 0, 0.5f, 3);
		if (n == "ss2" || n == "ss3") Clip(o, "fly", "position.x", 0, 1, 1);
		// Checked first so that an object that already carries the script does not get a second
		// one.
		if (n == "ss3" && o.GetComponent("ss2") == null) o.AddComponent(typeof(ss2));
		if ((n == "ss2" || n == "ss3") && o.GetComponent("Fliegen") == null) o.AddComponent(typeof(Fliegen));
		if (n == "AktuelleUhrzeit") o.AddComponent(typeof(Clock));
		if (System.Text.RegularExpressions.Regex.IsMatch(n, "^Kamera[0-7]$") || n == "Pultkamera" || n == "Jinglekamera" || n == "Nebelkamera")
		{
			// Kamera0 to Kamera7 start switched on. Pultkamera, Jinglekamera and Nebelkamera start
			// with camera and listener off until a script turns them on.
			bool held = !n.StartsWith("Kamera");
			o.camera.enabled = !held;
			o.GetComponent<AudioListener>().enabled = !held;
			if (n == "Kamera1" || n == "Kamera2" || n == "Kamera3" || n == "Kamera5" || n == "Kamera6")
			{
				o.AddComponent(typeof(SmoothLookAt));
				((Behaviour)o.AddComponent(typeof(Schwenken))).enabled = false;
			}
		}
	}

	/// <summary>
	/// The game-script types named by a class's public fields, with arrays counted by their element
	/// type.
	/// </summary>
	static IEnumerable<Type> Named(Type t)
	{
		return t.GetFields(Fields).Select(f => f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType)
			.Where(ft => typeof(MonoBehaviour).IsAssignableFrom(ft) && ft.Assembly == game);
	}

	// Every game script, or only the named ones and those that their fields name.
	public static void Build(IList<string> names)
	{
		// Sorted by ordinal name, so objects are created, and later listed and printed, in the
		// same order on every run.
		List<Type> all = game.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && !t.IsAbstract).OrderBy(t => t.Name, StringComparer.Ordinal).ToList();
		// With no names every script is built. Otherwise only the named ones are, and a name given
		// twice is added once.
		List<Type> chosen = names.Count == 0 ? all : new List<Type>();
		foreach (string name in names)
		{
			Type t = all.FirstOrDefault(a => a.Name == name);
			if (t == null) throw new ArgumentException("no script named " + name);
			if (!chosen.Contains(t)) chosen.Add(t);
		}
		// Indexed over the growing list, so types added here are scanned in turn. The result holds
		// every script reachable through fields. A foreach would throw once the list changed.
		for (int i = 0; i < chosen.Count; i++)
			foreach (Type t in Named(chosen[i]))
				if (!chosen.Contains(t)) chosen.Add(t);

		// While loading, the engine holds each Awake back until EndLoading, so Awake sees fields
		// that are already filled.
		Engine.BeginLoading();
		foreach (Type t in chosen)
		{
			GameObject o = Engine.Find(t.Name) ?? new GameObject(t.Name);
			scripts[t.Name] = (MonoBehaviour)(o.GetComponent(t.Name) ?? o.AddComponent(t));
			Dress(o);
		}
		// Filling waits until every chosen script exists, so that Value finds them in scripts
		// instead of adding copies to placeholders.
		foreach (Type t in chosen) Fill(scripts[t.Name]);
		Engine.EndLoading();
	}

	static void Fill(MonoBehaviour script)
	{
		string cls = script.GetType().Name;
		foreach (FieldInfo f in script.GetType().GetFields(Fields))
		{
			string key = cls + "." + f.Name;
			Type ft = f.FieldType;
			// A Vector3 is never null, so it gets a pose only when its field name is listed, and
			// it keeps its own value otherwise.
			if (ft == typeof(Vector3))
			{
				Vector3 v;
				if (poses.TryGetValue(f.Name, out v)) f.SetValue(script, v);
				continue;
			}
			// A field that already has a value, such as one set by an initializer, is kept.
			if (f.GetValue(script) != null) continue;
			// String arrays get three placeholders named after the field, such as "names[0]" to
			// "names[2]".
			if (ft == typeof(string[])) f.SetValue(script, Enumerable.Range(0, 3).Select(i => f.Name + "[" + i + "]").ToArray());
			else if (ft.IsArray)
			{
				int n;
				// A key that is not listed leaves n at 0, which gives an empty array.
				lengths.TryGetValue(key, out n);
				Array a = Array.CreateInstance(ft.GetElementType(), n);
				for (int i = 0; i < n; i++) a.SetValue(Value(ft.GetElementType(), key + "[" + i + "]"), i);
				f.SetValue(script, a);
			}
			else f.SetValue(script, Value(ft, key));
		}
	}

	/// <summary>
	/// Builds one field's value from its type and key. A GameObject field "Stop.plat" gets the
	/// object PlattformMitte. An unlisted key gets an object named after the key itself. A type
	/// this method does not know gives null.
	/// </summary>
	static object Value(Type t, string key)
	{
		if (typeof(MonoBehaviour).IsAssignableFrom(t))
		{
			string name = Shared(key) ?? t.Name;
			MonoBehaviour s;
			// The script from Build is used only when no shared name applies. A shared name gets
			// that object's component, which is added when it is missing.
			if (name == t.Name && scripts.TryGetValue(name, out s)) return s;
			GameObject o = Object(name);
			return o.GetComponent(t.Name) ?? o.AddComponent(t);
		}
		if (t == typeof(GameObject)) return Object(Shared(key) ?? key);
		if (typeof(Component).IsAssignableFrom(t)) return Object(Shared(key) ?? key).GetComponent(t);
		// The one inspector colour that a job needs to be seen: the blend's far end.
		if (t == typeof(Material)) return new Material(key) { color = key == "NewBehaviourScript.material2" ? new Color(0, 0, 0, 1) : Color.white };
		if (t == typeof(AudioClip)) return new AudioClip(key);
		if (t == typeof(Texture2D)) return new Texture2D(key);
		if (t == typeof(Shader)) return new Shader(key);
		if (t == typeof(GUIStyle)) return new GUIStyle { name = key };
		return null;
	}
}
