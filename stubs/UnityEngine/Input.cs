// Stand-in for the Unity engine (not the engine itself): time, keys and mouse as the player feeds
// them, the screen, the application, PlayerPrefs and the render settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Members are numbered in the order they are declared here, not with Unity's values (in Unity
	/// Backspace is 8, Alpha0 is 48 and A is 97), so casting a key to or from int gives different
	/// numbers. The Alpha0 + digit and Mouse0 + button sums still work because those runs are in
	/// order.
	/// </summary>
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Space, Delete, Insert, UpArrow, DownArrow, PageUp, PageDown,
		LeftShift, LeftControl, LeftAlt,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, Mouse0, Mouse1
	}

	public static class Time
	{
		/// <summary>
		/// This stub fixes deltaTime at 0.02 seconds every frame, where Unity gives the measured
		/// length of the last frame. timeScale is also fixed at 1 here and cannot be set, unlike
		/// Unity's.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float timeScale { get { return 1; } }
		public static float time { get { return (float)Engine.time; } }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static float axisX, axisY;

		// The engine's key names: letters, digits, "f1", "page up", "left shift", ...
		public static KeyCode Parse(string name)
		{
			name = name.Trim().ToLowerInvariant();
			if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
			switch (name)
			{
				case "backspace": return KeyCode.Backspace;
				case "return": return KeyCode.Return;
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "page up": return KeyCode.PageUp;
				case "page down": return KeyCode.PageDown;
				case "left shift": return KeyCode.LeftShift;
				case "left ctrl": return KeyCode.LeftControl;
				case "left alt": return KeyCode.LeftAlt;
			}
			KeyCode k;
			if (Enum.TryParse(name.Replace(" ", ""), true, out k)) return k;
			throw new ArgumentException("unknown key '" + name + "'");
		}

		public static void Press(KeyCode k) { held.Add(k); down.Add(k); }
		public static void Release(KeyCode k) { held.Remove(k); up.Add(k); }
		public static void Move(float x, float y) { axisX = x; axisY = y; }

		internal static void EndFrame() { down.Clear(); up.Clear(); axisX = axisY = 0; }

		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
		public static bool GetKey(string name) { return GetKey(Parse(name)); }
		public static bool GetKeyDown(string name) { return GetKeyDown(Parse(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(Parse(name)); }

		public static bool GetMouseButton(int b) { return GetKey(KeyCode.Mouse0 + b); }
		public static bool GetMouseButtonDown(int b) { return GetKeyDown(KeyCode.Mouse0 + b); }
		public static bool GetMouseButtonUp(int b) { return GetKeyUp(KeyCode.Mouse0 + b); }

		// "Jump" is the space bar.
		public static bool GetButton(string name) { return name == "Jump" && GetKey(KeyCode.Space); }

		/// <summary>
		/// Only the two mouse axes are fed here and every other name gives 0, where Unity reads its
		/// axes from the project's input settings.
		/// </summary>
		public static float GetAxis(string name) { return name == "Mouse X" ? axisX : name == "Mouse Y" ? axisY : 0; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is always 1024 by 768 here, where Unity reports the size of the actual window
		/// or screen.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
		public static bool showCursor = true;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string dataPath = "Assets";
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		// Ends the player's run after this frame.
		public static void Quit() { Engine.quit = true; }
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1);
	}

	// Kept between runs in a file that the player names, one "key<TAB>value" a line.
	public static class PlayerPrefs
	{
		public static string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Load()
		{
			if (!File.Exists(file)) return new Dictionary<string, string>();
			return File.ReadAllLines(file).Where(l => l.Contains('\t')).ToDictionary(l => l.Split('\t')[0], l => l.Substring(l.IndexOf('\t') + 1));
		}

		static void Set(string key, string value)
		{
			var all = Load();
			all[key] = value;
			File.WriteAllLines(file, all.Select(p => p.Key + "\t" + p.Value));
		}

		public static int GetInt(string key) { string v; int n; return Load().TryGetValue(key, out v) && int.TryParse(v, out n) ? n : 0; }
		public static string GetString(string key) { string v; return Load().TryGetValue(key, out v) ? v : ""; }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static void SetString(string key, string value) { Set(key, value); }
	}
}
