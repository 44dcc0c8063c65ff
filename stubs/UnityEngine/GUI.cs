// Stand-in for the Unity engine (not the engine itself): immediate-mode GUI controls, recorded as the
// screen that the player prints, with clicks, sliders, toggles and a text field.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle { public string name; }

	public class GUIControl
	{
		public string kind, text;
		public Rect rect;
		public string value;
		public override string ToString() { return kind + " \"" + text.Replace("\n", "\\n") + "\" " + rect + (value != null ? " = " + value : ""); }
	}

	public static class GUI
	{
		public static List<GUIControl> screen = new List<GUIControl>();
		static List<GUIControl> drawing = new List<GUIControl>();

		// A click at a point: the first control drawn under it takes it, in the frame that the
		// button is released there.
		static float clickX, clickY;
		static bool clickPending, clickTaken;
		static string typed = "";
		static int focus = -1;

		public static void Click(float x, float y) { clickX = x; clickY = y; clickPending = true; }
		public static void Type(string text) { typed += text; }

		internal static void BeginFrame() { drawing = new List<GUIControl>(); clickTaken = false; }

		internal static void EndFrame()
		{
			screen = drawing;
			if (clickPending && !clickTaken) focus = -1;
			clickPending = false;
			typed = "";
		}

		static bool Hit(string kind, Rect r, string text)
		{
			drawing.Add(new GUIControl { kind = kind, text = text ?? "", rect = r });
			if (!clickPending || clickTaken || !r.Contains(clickX, clickY)) return false;
			clickTaken = true;
			return true;
		}

		public static void Box(Rect r, string text, GUIStyle style) { drawing.Add(new GUIControl { kind = "Box", text = text ?? "", rect = r }); }

		public static bool Button(Rect r, string text, GUIStyle style)
		{
			bool hit = Hit("Button", r, text);
			if (hit) focus = -1;
			return hit;
		}

		public static bool Toggle(Rect r, bool value, string text)
		{
			if (Hit("Toggle", r, text)) { value = !value; focus = -1; }
			drawing[drawing.Count - 1].value = value ? "on" : "off";
			return value;
		}

		public static float HorizontalSlider(Rect r, float value, float left, float right)
		{
			if (Hit("Slider", r, "")) { value = left + (right - left) * Mathf.Clamp01((clickX - r.x) / r.width); focus = -1; }
			drawing[drawing.Count - 1].value = Mathf.Format(value);
			return value;
		}

		// Takes focus on a click, then the typed characters, cut at maxLength.
		public static string TextField(Rect r, string text, int maxLength)
		{
			int id = drawing.Count;
			if (Hit("TextField", r, text)) focus = id;
			text = text ?? "";
			if (focus == id && typed.Length > 0)
			{
				text += typed;
				if (text.Length > maxLength) text = text.Substring(0, maxLength);
			}
			drawing[id].text = text;
			return text;
		}
	}
}
