// Stand-in for the Unity engine (not the engine itself): the frame loop that the text-mode player
// drives. Simulated time, the lifecycle calls, coroutines, mouse events and the exception log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static TextWriter Output = Console.Out;
		public static int frameCount;
		internal static double time;

		// The object under the mouse, and whether a quit was asked for.
		public static GameObject mouseOver;
		public static bool quit;

		// Exceptions logged since the last call of TakeLog, counted by their text.
		static readonly Dictionary<string, int> repeats = new Dictionary<string, int>();

		static readonly Dictionary<string, Type> builtIn = new Type[] {
			typeof(Renderer), typeof(Light), typeof(AudioSource), typeof(Animation), typeof(Camera),
			typeof(AudioListener), typeof(ParticleSystem), typeof(ParticleEmitter), typeof(HingeJoint),
			typeof(TextMesh), typeof(GUIText), typeof(LensFlare), typeof(AudioReverbZone), typeof(Halo)
		}.ToDictionary(t => t.Name);

		internal static bool IsBuiltIn(Type t) { return builtIn.ContainsValue(t); }
		internal static Type BuiltIn(string name) { Type t; return builtIn.TryGetValue(name, out t) ? t : null; }

		public static GameObject Find(string name) { return objects.FirstOrDefault(o => o.name == name); }

		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

		static MethodInfo Method(object target, string name)
		{
			var key = Tuple.Create(target.GetType(), name);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m;
		}

		// A script's exception is logged, as the engine logs it, and the frame goes on.
		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Log(e.InnerException, target.GetType().Name + ":" + m.Name); }
			return null;
		}

		static void Log(Exception e, string where)
		{
			string text = e.GetType().Name + ": " + e.Message + "\n  at " + where + " ()";
			int n;
			repeats.TryGetValue(text, out n);
			// Each distinct exception text is printed only once until TakeLog, and later repeats
			// are only counted. Unity's log records every occurrence.
			if (n == 0) Output.WriteLine(text);
			repeats[text] = n + 1;
		}

		// Says how often each logged exception came again since the last call.
		public static void TakeLog()
		{
			foreach (var r in repeats)
				if (r.Value > 1) Output.WriteLine("  (" + (r.Value - 1) + " more times: " + r.Key.Split('\n')[0] + ")");
			repeats.Clear();
		}

		// While the scene loads, Awake waits until its fields are filled.
		static List<MonoBehaviour> loading;
		public static void BeginLoading() { loading = new List<MonoBehaviour>(); }
		public static void EndLoading()
		{
			List<MonoBehaviour> all = loading;
			loading = null;
			foreach (MonoBehaviour b in all) Awake(b);
		}

		internal static void Awake(MonoBehaviour b)
		{
			if (loading != null) { loading.Add(b); return; }
			MethodInfo m = Method(b, "Awake");
			if (m != null) Call(b, m, null);
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { routine = routine, owner = owner, methodName = name };
			owner.coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Log(e, c.owner.GetType().Name + ":" + (c.methodName ?? "coroutine")); more = false; }
			if (!more) { c.done = true; return; }
			object y = c.routine.Current;
			c.resumeFrame = frameCount + 1;
			c.resumeAt = time + (y is WaitForSeconds ? ((WaitForSeconds)y).seconds : 0);
		}

		static IEnumerable<MonoBehaviour> Behaviours(bool enabledOnly)
		{
			foreach (GameObject o in objects.ToArray())
				if (o.active)
					foreach (Component c in o.Components.ToArray())
						if (c is MonoBehaviour && (!enabledOnly || ((MonoBehaviour)c).enabled) && c.gameObject.active)
							yield return (MonoBehaviour)c;
		}

		static void Send(MonoBehaviour b, string name)
		{
			MethodInfo m = Method(b, name);
			if (m == null) return;
			object r = Call(b, m, null);
			if (r is IEnumerator) Start(b, (IEnumerator)r, null);
		}

		// One frame of Time.deltaTime: Start, mouse events, FixedUpdate, Update, coroutines,
		// animations and audio, OnGUI.
		public static void Step()
		{
			if (frameCount > 0) time = Math.Round(time + Time.deltaTime, 6);
			foreach (MonoBehaviour b in Behaviours(true).ToList())
				if (!b.started) { b.started = true; Send(b, "Start"); }
			// The object under the mouse is whatever mouseOver holds, as set by the player's
			// commands, not the object found by a raycast from the mouse position as in Unity.
			if (mouseOver != null && mouseOver.active)
				foreach (Component c in mouseOver.Components.ToArray())
					if (c is MonoBehaviour && ((MonoBehaviour)c).enabled)
					{
						if (Input.GetMouseButtonDown(0)) Send((MonoBehaviour)c, "OnMouseDown");
						Send((MonoBehaviour)c, "OnMouseOver");
					}
			// FixedUpdate runs exactly once each frame, just before Update. Unity runs it on its
			// own fixed timestep, so a frame there can have none or several.
			foreach (MonoBehaviour b in Behaviours(true).ToList()) if (b.started) Send(b, "FixedUpdate");
			foreach (MonoBehaviour b in Behaviours(true).ToList()) if (b.started) Send(b, "Update");
			foreach (MonoBehaviour b in Behaviours(false).ToList())
			{
				foreach (Coroutine c in b.coroutines.ToArray())
					if (!c.done && frameCount >= c.resumeFrame && time >= c.resumeAt - 1e-5) Advance(c);
				b.coroutines.RemoveAll(c => c.done);
			}
			foreach (GameObject o in objects.ToArray())
				if (o.active)
					foreach (Component c in o.Components.ToArray())
					{
						if (c is Animation) ((Animation)c).Advance(Time.deltaTime);
						if (c is AudioSource) ((AudioSource)c).Advance(Time.deltaTime);
					}
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Behaviours(true).ToList()) if (b.started) Send(b, "OnGUI");
			GUI.EndFrame();
			Input.EndFrame();
			frameCount++;
		}
	}
}
