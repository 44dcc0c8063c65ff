// The text-mode player, standing in for the Unity player: builds the scene, then reads one command a
// line from standard input, runs its frames and prints what changed. See README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Shared with the engine as Engine.Output in Main, so logged exceptions and the view's lines
	/// come out in one stream, in the order they happen.
	/// </summary>
	static readonly TextWriter w = Console.Out;
	/// <summary>
	/// The object held by an open "press". A "click" during that press moves mouseOver to its own
	/// target for two frames and then puts it back to this object, or to null when nothing is held.
	/// </summary>
	static GameObject pressed;

	/// <summary>
	/// Walks up from the program's folder to the first folder that holds both an Assets and a
	/// player folder, and falls back to the working directory when no parent has both.
	/// </summary>
	static string Repo()
	{
		for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "Assets")) && Directory.Exists(Path.Combine(d.FullName, "player"))) return d.FullName;
		return Directory.GetCurrentDirectory();
	}

	static int Main(string[] args)
	{
		// Invariant culture on every thread, so parsing and printing numbers always use a point,
		// whatever the machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Application.dataPath = Path.Combine(Repo(), "Assets");
		var names = new List<string>();
		// Each of --data, --proxy and --prefs takes the argument after it. Every other argument
		// names a script for Scene.Build, and no names at all means every script.
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data") Application.dataPath = Path.GetFullPath(args[++i]);
			else if (args[i] == "--proxy") WWW.proxy = args[++i];
			else if (args[i] == "--prefs") PlayerPrefs.file = args[++i];
			else names.Add(args[i]);
		}
		Engine.Output = w;
		// An unknown script name ends the program with exit code 2 before any frame runs.
		try { Scene.Build(names); }
		catch (ArgumentException e) { Console.Error.WriteLine(e.Message); return 2; }
		// The first frame runs Start. Changes(w, false) then records what the player sees without
		// printing it, so each later command prints only what it changed.
		Engine.Step();
		View.Changes(w, false);
		w.WriteLine("scene: " + Engine.objects.Count + " objects; data " + Application.dataPath);
		string line;
		// Stops at the end of input or once a script has asked to quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			w.WriteLine("> " + line);
			try { Command(line); }
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) { w.WriteLine("? " + e.Message); }
			// Reports how often each exception logged during this command came again.
			Engine.TakeLog();
			View.Changes(w, true);
		}
		if (Engine.quit) w.WriteLine("Application.Quit: the game ends");
		return 0;
	}

	static void Frames(int n)
	{
		// Stops early once a script asks to quit, so the rest of a "wait" is dropped.
		for (int i = 0; i < n && !Engine.quit; i++) Engine.Step();
	}

	static GameObject Find(string name)
	{
		GameObject o = Engine.Find(name);
		if (o == null) throw new ArgumentException("no object " + name);
		return o;
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Command(string line)
	{
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
		string[] a = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// A click or press may end in a button number, which is added to KeyCode.Mouse0. "click
		// Tur 1" gives button 1, while "click Tur" gives 0. A release takes its button from its
		// only argument below.
		int button = (verb == "click" || verb == "press") && a.Length > 1 ? int.Parse(a[a.Length - 1]) : 0;
		switch (verb)
		{
			case "key":
				// Pressed for one frame and released in the next, so a script can see the key
				// going down and going up in separate frames.
				KeyCode k = Input.Parse(rest);
				Input.Press(k); Frames(1);
				Input.Release(k); Frames(1);
				break;
			case "down": Input.Press(Input.Parse(rest)); Frames(1); break;
			case "up": Input.Release(Input.Parse(rest)); Frames(1); break;
			case "click":
				Engine.mouseOver = Find(a[0]);
				Input.Press(KeyCode.Mouse0 + button); Frames(1);
				Input.Release(KeyCode.Mouse0 + button); Frames(1);
				Engine.mouseOver = pressed;
				break;
			case "press":
				Engine.mouseOver = pressed = Find(a[0]);
				Input.Press(KeyCode.Mouse0 + button); Frames(1);
				break;
			case "release":
				if (a.Length == 1) button = int.Parse(a[0]);
				Input.Release(KeyCode.Mouse0 + button); Frames(1);
				Engine.mouseOver = pressed = null;
				break;
			case "gui":
				float x, y;
				GUIControl c = null;
				// Two numbers are taken as screen coordinates. Anything else names a control's
				// text, where an exact match wins over a substring, and the control is clicked at
				// its centre. A rect at x 10 with width 100 gives x = 60.
				if (a.Length == 2 && float.TryParse(a[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(a[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) { }
				else
				{
					c = GUI.screen.FirstOrDefault(g => g.text == rest) ?? GUI.screen.FirstOrDefault(g => g.text.Contains(rest));
					if (c == null) throw new ArgumentException("no control " + rest);
					x = c.rect.x + c.rect.width / 2; y = c.rect.y + c.rect.height / 2;
				}
				Input.Press(KeyCode.Mouse0); Frames(1);
				// Then one frame more, in which Update takes what the control set.
				Input.Release(KeyCode.Mouse0); GUI.Click(x, y); Frames(2);
				break;
			case "type": GUI.Type(rest); Frames(1); break;
			case "move": Input.Move(Num(a[0]), Num(a[1])); Frames(1); break;
			// Seconds are turned into whole frames. With a deltaTime of 0.02, "wait 1" runs 50
			// frames, and a wait shorter than half a frame runs none.
			case "wait": Frames((int)Math.Round(Num(rest) / Time.deltaTime)); break;
			case "show":
				if (rest == "gui") View.ShowGui(w);
				else if (rest == "") View.ShowGlobal(w);
				else View.Show(w, Find(rest));
				break;
			default: throw new ArgumentException("unknown command " + verb);
		}
	}
}
