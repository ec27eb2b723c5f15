// Stand-in for the Unity engine (UnityEngine): its objects, components and the player's frame, in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Object {
		public string name;

		public static GameObject Instantiate (GameObject original) {
			var clone = new GameObject (original.name + "(Clone)");
			// Copies just this object's components, shallowly, so the clone keeps the original's
			// parent and has no children; Unity also copies children and leaves the clone
			// unparented.
			clone.components = original.components.Select (c => c.CopyTo (clone)).ToList ();
			return clone;
		}

		/// <summary>
		/// Only null is false here; Unity's objects also test false once destroyed.
		/// </summary>
		public static implicit operator bool (Object o) {
			return (object)o != null;
		}
	}

	public class GameObject : Object {
		public bool active = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			AddComponent<RectTransform> ();
			SceneManager.objects.Add (this);
		}

		public Transform transform { get { return GetComponent<Transform> (); } }

		public bool activeInHierarchy { get { return active && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }

		public static GameObject Find (string name) {
			return SceneManager.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new() {
			// No Awake or OnEnable runs here, unlike Unity, which calls them during AddComponent
			// on an active object.
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		internal Component CopyTo (GameObject owner) {
			var c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static List<(MonoBehaviour script, string method, double due)> invokes = new List<(MonoBehaviour, string, double)> ();
		static double now;

		public void Invoke (string methodName, float time) {
			invokes.Add ((this, methodName, now + time));
		}

		// One frame of the player: Start once before the first Update, Update, the due Invoke calls, then the scene load asked for.
		// It tells whether a script shown is still waiting for its Start.
		public static bool Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			now += deltaTime;
			var scripts = Shown ();
			foreach (var s in scripts)
				if (started.Add (s))
					s.Call ("Start");
			foreach (var s in scripts)
				s.Call ("Update");
			foreach (var i in invokes.Where (i => i.due <= now).ToList ()) {
				invokes.Remove (i);
				if (SceneManager.objects.Contains (i.script.gameObject))
					i.script.Call (i.method);
			}
			SceneManager.Apply ();
			return Shown ().Any (s => !started.Contains (s));
		}

		static List<MonoBehaviour> Shown () {
			// Disabled scripts are included, so they still get Start and Update, which Unity skips
			// while enabled is false.
			return SceneManager.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		void Call (string method) {
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;

		public void SetParent (Transform parent, bool worldPositionStays) {
			// worldPositionStays is ignored and localPosition is kept; Unity, given true, changes
			// it to keep the world position.
			this.parent = parent;
		}

		public void Rotate (float x, float y, float z) {
			localEulerAngles = new Vector3 (localEulerAngles.x + x, localEulerAngles.y + y, localEulerAngles.z + z);
		}
	}

	public class RectTransform : Transform {
	}

	public class CanvasRenderer : Component {
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class AudioSource : Behaviour {
		public void Play (ulong delay) {
			if (!AudioListener.pause)
				Console.WriteLine ("sound: " + gameObject.name);
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return values.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static bool HasKey (string key) {
			return values.ContainsKey (key);
		}
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, OSXWebPlayer, IPhonePlayer, Android, LinuxPlayer }

	public static class Application {
		public static RuntimePlatform platform = OperatingSystem.IsWindows () ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS () ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (string name) {
			SceneManager.LoadScene (Array.IndexOf (SceneManager.buildList, name));
		}

		public static void LoadLevel (int index) {
			SceneManager.LoadScene (index);
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open: " + url);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}

		public static int RandomRange (int min, int max) {
			return Range (min, max);
		}
	}

	public static class Mathf {
		public static float Round (float f) {
			return (float)Math.Round (f);
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
