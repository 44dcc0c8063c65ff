// Stand-in for the Unity engine (not the engine itself): objects, components and behaviours, written
// from the calls in the game's scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public Object() { }
		public Object(string name) { this.name = name; }
		/// <summary>
		/// Only a null reference counts as false here. Unity also treats a destroyed object as
		/// null, both in this test and in ==.
		/// </summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !ReferenceEquals(a, b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool isActive = true;

		public GameObject(string name) : base(name)
		{
			AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public IList<Component> Components { get { return components; } }

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }

		// Inactive objects get no calls, and their coroutines stop.
		public bool active
		{
			get { return isActive; }
			set
			{
				isActive = value;
				if (!value)
					foreach (Component c in components)
						if (c is MonoBehaviour) ((MonoBehaviour)c).StopAllCoroutines();
			}
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			c.Added();
			if (c is MonoBehaviour) Engine.Awake((MonoBehaviour)c);
			return c;
		}

		// The built-in components stand for those the scene gives every object: they are added on
		// first use. A game script that the object lacks gives null.
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			if (Engine.IsBuiltIn(type)) return AddComponent(type);
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (c.GetType().Name == type) return c;
			Type t = Engine.BuiltIn(type);
			return t != null ? GetComponent(t) : null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		// Calls the method on each script of the object, as the engine's SendMessage does.
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour)) continue;
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null) continue;
				received = true;
				Engine.Call(c, m, m.GetParameters().Length == 1 ? new object[] { value } : new object[0]);
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal virtual void Added() { }
		public Transform transform { get { return gameObject.transform; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Light light { get { return gameObject.light; } }
		public Camera camera { get { return gameObject.camera; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public HingeJoint hingeJoint { get { return gameObject.GetComponent<HingeJoint>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
		/// <summary>
		/// Looks only for a GUIText, so an object whose GUI element is of another kind gives null
		/// here. In Unity, guiElement returns any attached GUIElement.
		/// </summary>
		public GUIElement guiElement { get { return gameObject.GetComponent<GUIText>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		Vector3 euler;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }

		// Read back in 0..360, as the engine reports them: set -90, read 270.
		public Vector3 localEulerAngles
		{
			get { return new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)); }
			set { euler = value; }
		}

		// No hierarchy here: the world values are the local ones.
		public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }
		public Vector3 position { get { return localPosition; } set { localPosition = value; } }

		public Quaternion localRotation
		{
			get { return Quaternion.Euler(euler); }
			set { euler = value.eulerAngles; }
		}

		/// <summary>
		/// Adds the angles to the stored Euler angles, where Unity turns the local rotation by
		/// Quaternion.Euler(x, y, z) in self space. The two can disagree once the object is already
		/// turned about another axis.
		/// </summary>
		public void Rotate(float x, float y, float z) { euler = new Vector3(euler.x + x, euler.y + y, euler.z + z); }
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal string methodName;
		internal double resumeAt;
		internal int resumeFrame;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		// Runs the body at once up to its first yield.
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.Start(this, routine, null); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return Engine.Start(this, (IEnumerator)m.Invoke(this, null), methodName);
		}

		// Stops only the coroutines that were started by this name.
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in coroutines)
				if (c.methodName == methodName) c.done = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines) c.done = true;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Output.WriteLine(message); }
	}
}
