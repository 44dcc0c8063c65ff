// What the text-mode player prints: the visible state of each object, the GUI controls on screen
// and the global settings, and what changed since the last look.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class View
{
	/// <summary>
	/// The state seen at the previous Changes call, keyed by object name as built there and by
	/// "(global)" for the settings.
	/// </summary>
	static Dictionary<string, List<KeyValuePair<string, string>>> last = new Dictionary<string, List<KeyValuePair<string, string>>>();
	static List<string> lastGui = new List<string>();

	/// <summary>
	/// Rounds to four places and drops trailing zeros, so 1.23456 gives "1.2346" and 2 gives "2".
	/// Adding 0.0 turns a rounded negative zero into 0, so "-0" is never printed.
	/// </summary>
	public static string F(float v) { return (Math.Round(v, 4) + 0.0).ToString("0.####", CultureInfo.InvariantCulture); }
	static string F(Vector3 v) { return "(" + F(v.x) + "," + F(v.y) + "," + F(v.z) + ")"; }
	static string F(Color c) { return "(" + F(c.r) + "," + F(c.g) + "," + F(c.b) + "," + F(c.a) + ")"; }
	static string On(bool b) { return b ? "on" : "off"; }
	/// <summary>
	/// A missing object shows as "-". A name with a space is quoted, such as "Default-Material
	/// (Instance)".
	/// </summary>
	static string Name(UnityEngine.Object o) { return o == null ? "-" : o.name.Contains(" ") ? "\"" + o.name + "\"" : o.name; }

	/// <summary>
	/// Turns a field value into text. Arrays are formatted element by element, a material shows its
	/// name with its colour, and any other object shows its name. Null shows as "null", and any
	/// other value is returned for the caller's string concatenation.
	/// </summary>
	static object Plain(object v)
	{
		if (v is float) return F((float)v);
		if (v is bool) return (bool)v ? "true" : "false";
		if (v is Vector3) return F((Vector3)v);
		if (v is Color) return F((Color)v);
		if (v is string) return "\"" + ((string)v).Replace("\n", "\\n") + "\"";
		if (v is Array) return "[" + string.Join(", ", ((Array)v).Cast<object>().Select(Plain)) + "]";
		if (v is Material) return Name((Material)v) + F(((Material)v).color);
		return v is UnityEngine.Object ? Name((UnityEngine.Object)v) : v == null ? "null" : v;
	}

	static void Material(List<KeyValuePair<string, string>> s, string key, Material m)
	{
		Action<string, string> add = (k, v) => s.Add(new KeyValuePair<string, string>(k, v));
		add(key, Name(m));
		// Only a renderer's own copy can change; the shared placeholders stay blank.
		if (m == null || !m.name.EndsWith(" (Instance)")) return;
		add(key + ".color", F(m.color));
		if (m.mainTexture != null) add(key + ".texture", m.mainTexture.name);
		if (m.shader != null) add(key + ".shader", m.shader.name);
		// The extra properties are listed in key order, because the material keeps them in a
		// sorted dictionary.
		foreach (var p in m.properties) add(key + "." + p.Key, "" + Plain(p.Value));
	}

	// One object's visible state, in a fixed order.
	public static List<KeyValuePair<string, string>> State(GameObject o)
	{
		var s = new List<KeyValuePair<string, string>>();
		Action<string, string> add = (k, v) => s.Add(new KeyValuePair<string, string>(k, v));
		// The order of keys is fixed so that Changes can compare one look with the next, pair by
		// pair.
		add("active", o.active ? "true" : "false");
		add("pos", F(o.transform.localPosition));
		add("rot", F(o.transform.localEulerAngles));
		add("scale", F(o.transform.localScale));
		foreach (Component c in o.Components)
		{
			if (c is Renderer)
			{
				// sharedMaterials is read rather than material, so looking never makes a renderer
				// copy its material. The second slot shows only when something is set in it.
				Material[] m = ((Renderer)c).sharedMaterials;
				Material(s, "material", m[0]);
				if (m[1] != null) Material(s, "material1", m[1]);
			}
			else if (c is Light) { Light l = (Light)c; add("light", On(l.enabled)); add("light.intensity", F(l.intensity)); add("light.color", F(l.color)); add("light.shadows", "" + l.shadows); }
			else if (c is AudioSource)
			{
				AudioSource a = (AudioSource)c;
				add("audio.clip", Name(a.clip)); add("audio", a.isPlaying ? "playing" : "stopped");
				add("audio.volume", F(a.volume)); add("audio.mute", a.mute ? "true" : "false"); add("audio.loop", a.loop ? "true" : "false");
			}
			else if (c is Camera) { add("camera", On(((Camera)c).enabled)); add("camera.fov", F(((Camera)c).fieldOfView)); }
			else if (c is AudioListener) add("listener", On(((Behaviour)c).enabled));
			else if (c is Animation)
			{
				// Lists each clip that is running, with "(back)" after one that runs in reverse,
				// and "stopped" when none is running.
				var playing = ((Animation)c).clips.Where(k => k.enabled).Select(k => k.name + (k.speed < 0 ? "(back)" : "")).ToArray();
				add("animation", playing.Length == 0 ? "stopped" : string.Join(",", playing));
			}
			else if (c is ParticleSystem) add("particles", ((ParticleSystem)c).isPlaying ? "playing" : "stopped");
			else if (c is ParticleEmitter) add("emit", ((ParticleEmitter)c).emit ? "true" : "false");
			else if (c is HingeJoint) add("limits", F(((HingeJoint)c).limits.min) + ".." + F(((HingeJoint)c).limits.max));
			else if (c is TextMesh) add("text", "" + Plain(((TextMesh)c).text));
			else if (c is GUIText) { add("guitext", "" + Plain(((GUIText)c).text)); add("guitext.color", F(((GUIText)c).color)); }
			else if (c is LensFlare) { add("flare", On(((Behaviour)c).enabled)); add("flare.brightness", F(((LensFlare)c).brightness)); }
			else if (c is AudioReverbZone) { add("reverb", On(((Behaviour)c).enabled)); add("reverb.value", "" + ((AudioReverbZone)c).reverb); }
			else if (c is Halo) add("halo", On(((Behaviour)c).enabled));
			else if (c is MonoBehaviour)
			{
				add(c.GetType().Name, On(((Behaviour)c).enabled));
				// The stand-in scripts show what they hold, as their object would on screen.
				if (c.GetType().Assembly != typeof(Steuerung).Assembly)
					foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
						add(c.GetType().Name + "." + f.Name, "" + Plain(f.GetValue(c)));
			}
		}
		return s;
	}

	/// <summary>
	/// The settings that no object owns. They are compared with the previous look like one more
	/// object.
	/// </summary>
	static List<KeyValuePair<string, string>> Global()
	{
		return new List<KeyValuePair<string, string>> {
			new KeyValuePair<string, string>("RenderSettings.skybox", Name(RenderSettings.skybox)),
			new KeyValuePair<string, string>("RenderSettings.skybox._Blend", RenderSettings.skybox != null && RenderSettings.skybox.properties.ContainsKey("_Blend") ? "" + Plain(RenderSettings.skybox.properties["_Blend"]) : "-"),
			new KeyValuePair<string, string>("RenderSettings.ambientLight", F(RenderSettings.ambientLight)),
			new KeyValuePair<string, string>("AudioListener.volume", F(AudioListener.volume)),
			new KeyValuePair<string, string>("Screen.showCursor", Screen.showCursor ? "true" : "false"),
			new KeyValuePair<string, string>("Microphone.recording", "\"" + string.Join(",", Microphone.recording) + "\""),
		};
	}

	static string Line(IEnumerable<KeyValuePair<string, string>> s) { return string.Join(" ", s.Select(p => p.Key + "=" + p.Value)); }

	// Prints one line per object whose visible state changed, the GUI controls that appeared or
	// vanished, and the global state that changed.
	public static void Changes(TextWriter w, bool print)
	{
		// Objects with the same name are told apart by their place in Engine.objects: the first
		// keeps the name, then come "#2", "#3" and so on.
		var now = new Dictionary<string, List<KeyValuePair<string, string>>>();
		foreach (GameObject o in Engine.objects)
		{
			string key = o.name;
			for (int i = 2; now.ContainsKey(key); i++) key = o.name + "#" + i;
			now[key] = State(o);
		}
		now["(global)"] = Global();
		List<string> gui = GUI.screen.Select(c => c.ToString()).ToList();
		if (print)
		{
			foreach (var o in now)
			{
				List<KeyValuePair<string, string>> before;
				last.TryGetValue(o.Key, out before);
				// Pairs are compared whole, so a key whose value changed prints with its new
				// value. A key that disappeared prints nothing, and an object seen for the first
				// time prints all its state.
				var changed = o.Value.Where(p => before == null || !before.Contains(p)).ToList();
				if (changed.Count > 0) w.WriteLine((o.Key == "(global)" ? "" : o.Key + ": ") + Line(changed));
			}
			// Controls are compared by their text as sets, so two identical controls count as one,
			// and a change inside a control shows as one removed and one added.
			foreach (string c in lastGui.Except(gui)) w.WriteLine("gui - " + c);
			foreach (string c in gui.Except(lastGui)) w.WriteLine("gui + " + c);
		}
		// Stored even when nothing was printed, which makes the first call in Main the baseline.
		last = now;
		lastGui = gui;
	}

	// An object's whole state, with the fields of its scripts, statics included.
	public static void Show(TextWriter w, GameObject o)
	{
		w.WriteLine(o.name + ": " + Line(State(o)));
		foreach (Component c in o.Components.Where(c => c is MonoBehaviour))
		{
			// Arrays are left out, except string arrays whose names end in "Names". Static fields
			// are marked "static".
			var fields = c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly)
				.Where(f => !f.FieldType.IsArray || f.FieldType == typeof(string[]) && f.Name.EndsWith("Names"))
				.Select(f => (f.IsStatic ? "static " : "") + f.Name + "=" + Plain(f.GetValue(f.IsStatic ? null : c)));
			// Public properties are read too, which runs their getters. On Highscore this shows
			// the minutes computed from Time.time.
			var props = c.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
				.Select(p => p.Name + "=" + Plain(p.GetValue(c)));
			w.WriteLine("  " + c.GetType().Name + ": " + string.Join(" ", fields.Concat(props)));
		}
	}

	public static void ShowGlobal(TextWriter w)
	{
		w.WriteLine(Line(Global()) + " time=" + F(Time.time));
	}

	public static void ShowGui(TextWriter w)
	{
		foreach (GUIControl c in GUI.screen) w.WriteLine("gui " + c);
	}
}
