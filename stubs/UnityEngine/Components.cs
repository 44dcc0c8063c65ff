// Stand-in for the Unity engine (not the engine itself): the built-in components and assets that the
// game's scripts use, with only the members they call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture2D : Object { public Texture2D(string name) : base(name) { } }
	public class Shader : Object { public Shader(string name) : base(name) { } }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture2D mainTexture;
		public Shader shader;
		public readonly SortedDictionary<string, object> properties = new SortedDictionary<string, object>();

		public Material(string name) : base(name) { }
		public Material(Material source) : base(source.name)
		{
			color = source.color; mainTexture = source.mainTexture; shader = source.shader;
			foreach (var p in source.properties) properties[p.Key] = p.Value;
		}

		public void SetColor(string property, Color value) { if (property == "_Color") color = value; else properties[property] = value; }
		public void SetFloat(string property, float value) { properties[property] = value; }

		// Blends colour and float properties between two materials.
		public void Lerp(Material start, Material end, float t)
		{
			color = Color.Lerp(start.color, end.color, t);
			foreach (var p in start.properties)
			{
				object e;
				if (!end.properties.TryGetValue(p.Key, out e)) continue;
				if (p.Value is float) properties[p.Key] = (float)p.Value + ((float)e - (float)p.Value) * Mathf.Clamp01(t);
				else if (p.Value is Color) properties[p.Key] = Color.Lerp((Color)p.Value, (Color)e, t);
			}
		}
	}

	public class Renderer : Component
	{
		readonly Material[] slots = new Material[2];
		readonly HashSet<Material> own = new HashSet<Material>();

		Material Instance(int i)
		{
			if (slots[i] == null) slots[i] = new Material("Default-Material");
			if (!own.Contains(slots[i]))
			{
				slots[i] = new Material(slots[i]) { name = slots[i].name + " (Instance)" };
				own.Add(slots[i]);
			}
			return slots[i];
		}

		// Reading gives this renderer's own copy, "X (Instance)", the first time it reads a material
		// that it did not make.
		public Material material { get { return Instance(0); } set { slots[0] = value; } }
		public Material[] materials { get { return new[] { Instance(0), Instance(1) }; } }
		public Material[] sharedMaterials { get { return slots.ToArray(); } }
	}

	public enum LightShadows { None, Hard, Soft }

	public class Light : Behaviour
	{
		public float intensity = 1;
		public Color color = Color.white;
		public LightShadows shadows;
	}

	public class Camera : Behaviour { public float fieldOfView = 60; }

	public class AudioListener : Behaviour { public static float volume = 1; }

	public class AudioReverbZone : Behaviour { public int reverb; }

	public class LensFlare : Behaviour { public float brightness = 1; }

	public class Halo : Behaviour { }

	public class GUIElement : Behaviour { public Color color = Color.white; }

	public class GUIText : GUIElement { public string text = ""; }

	public class TextMesh : Component { public string text = ""; }

	public class HingeJoint : Component { public JointLimits limits; }

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component { public bool emit; }

	public enum AudioType { UNKNOWN, OGGVORBIS }

	public class AudioClip : Object
	{
		public float length = 3;
		public AudioClip(string name) : base(name) { }
	}

	// Plays its clip for the clip's length; then isPlaying is false unless loop.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute;
		public float volume = 1;
		float position;
		bool playing;

		// The scene gives each source a clip of its own, named after its object.
		internal override void Added() { clip = new AudioClip(name); }

		public bool isPlaying { get { return playing; } }
		public void Play() { if (clip == null) return; playing = true; position = 0; }
		public void Stop() { playing = false; position = 0; }
		public void Pause() { playing = false; }

		internal void Advance(float dt)
		{
			if (!playing || clip == null) return;
			position += dt;
			if (position >= clip.length - 1e-4f)
			{
				if (loop) position -= clip.length;
				else Stop();
			}
		}
	}

	public static class Microphone
	{
		// The devices recording now.
		public static readonly SortedSet<string> recording = new SortedSet<string>();

		// The device is stood in: its clip is named after it and lasts the asked length.
		public static AudioClip Start(string device, bool loop, int lengthSec, int frequency)
		{
			recording.Add(device);
			return new AudioClip(device) { length = lengthSec };
		}

		public static void End(string device) { recording.Remove(device); }
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1, time, length;
		internal string property;
		internal float from, to;
		public bool enabled;
	}

	// Clips that the scene defines: each moves one transform value from one number to another.
	public class Animation : Behaviour
	{
		public readonly List<AnimationState> clips = new List<AnimationState>();

		public AnimationState this[string clip] { get { return clips.FirstOrDefault(c => c.name == clip); } }
		public bool isPlaying { get { return clips.Any(c => c.enabled); } }

		public void AddClip(string clip, string property, float from, float to, float length)
		{
			clips.Add(new AnimationState { name = clip, property = property, from = from, to = to, length = length });
		}

		// Plays the first clip; one that is already playing is not rewound.
		public bool Play()
		{
			if (clips.Count == 0) return false;
			clips[0].enabled = true;
			return true;
		}

		internal void Advance(float dt)
		{
			foreach (AnimationState s in clips)
			{
				if (!s.enabled) continue;
				s.time += dt * s.speed;
				bool end = s.speed >= 0 ? s.time >= s.length - 1e-5f : s.time <= 1e-5f;
				Apply(s, end ? (s.speed >= 0 ? s.to : s.from) : s.from + (s.to - s.from) * s.time / s.length);
				if (end) { s.enabled = false; s.time = 0; }
			}
		}

		void Apply(AnimationState s, float v)
		{
			Transform t = transform;
			string[] p = s.property.Split('.');
			Vector3 vec = p[0] == "position" ? t.localPosition : t.localEulerAngles;
			if (p[1] == "x") vec.x = v; else if (p[1] == "y") vec.y = v; else vec.z = v;
			if (p[0] == "position") t.localPosition = vec; else t.localEulerAngles = vec;
		}
	}
}
