// Stand-in for the engine (UnityEngine), not the engine itself: the frame loop that the host
// drives, and the engine's static services as the game calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	// What the host (example/) uses to run the game: scenes, frames, and the player's input.
	public static class Engine {
		public static Action<string> Print = Console.WriteLine;
		public static string click, typed;
		public static bool press;
		public static readonly List<string> screen = new List<string> ();
		internal static List<GameObject> scene;
		internal static int frame;
		internal static readonly List<KeyValuePair<GameObject, float>> doomed = new List<KeyValuePair<GameObject, float>> ();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		// Time advances, new behaviours start, all update, triggers fire, the GUI is drawn, and the
		// frame ends with the destroys that are due and a pending level load; true if one loaded.
		public static bool Frame () {
			frame++;
			Input.down = press;
			press = false;
			List<MonoBehaviour> fresh;
			while ((fresh = Components<MonoBehaviour> ().Where (b => !b.started).ToList ()).Count > 0)
				foreach (MonoBehaviour b in fresh) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in Components<MonoBehaviour> ()) Call (b, "Update");
			Triggers ();
			screen.Clear ();
			foreach (MonoBehaviour b in Components<MonoBehaviour> ()) Call (b, "OnGUI");
			KeyValuePair<GameObject, float> due;
			while ((due = doomed.FirstOrDefault (d => d.Value <= Time.time)).Key is GameObject) {
				doomed.Remove (due);
				Kill (due.Key);
			}
			if (Application.next == null) return false;
			Load (Application.next);
			return true;
		}

		public static void Load (string level) {
			if (scene != null) foreach (GameObject g in scene) Bury (g);
			scene = new List<GameObject> ();
			doomed.Clear ();
			touching.Clear ();
			Application.next = null;
			Application.scenes [level] ();
		}

		// The components of the given type on the scene's active objects.
		internal static List<T> Components<T> () {
			return scene.Where (g => g.active).SelectMany (g => g.components.OfType<T> ()).ToList ();
		}

		// Calls a script's message by name, as the engine does; an exception is logged and the
		// frame goes on.
		internal static void Call (object target, string method, params object[] args) {
			string key = target.GetType () + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m))
				methods [key] = m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters ().Length != args.Length) return;
			try {
				m.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Print ("error: " + key + ": " + e.InnerException.Message);
			}
		}

		static void Triggers () {
			List<Collider> boxes = Components<Collider> ();
			var now = new HashSet<Tuple<Collider, Collider>> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					if (!boxes [i].Overlaps (boxes [j])) continue;
					var pair = Tuple.Create (boxes [i], boxes [j]);
					now.Add (pair);
					if (touching.Contains (pair)) continue;
					boxes [i].gameObject.SendMessage ("OnTriggerEnter", boxes [j], SendMessageOptions.DontRequireReceiver);
					boxes [j].gameObject.SendMessage ("OnTriggerEnter", boxes [i], SendMessageOptions.DontRequireReceiver);
				}
			touching = now;
		}

		static void Kill (GameObject g) {
			if (g.dead) return;
			foreach (Transform child in g.transform.children.ToList ()) Kill (child.gameObject);
			foreach (Component c in g.components) Call (c, "OnDestroy");
			Bury (g);
			scene.Remove (g);
			g.transform.parent = null;
		}

		static void Bury (GameObject g) {
			g.dead = true;
			foreach (Component c in g.components) c.dead = true;
		}
	}

	public static class Application {
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static bool quitting;
		internal static string next;

		public static void LoadLevel (string name) { next = name; }

		public static void Quit () {
			quitting = true;
			Engine.Print ("quit");
		}
	}

	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return Engine.frame * deltaTime; } }
	}

	public static class Input {
		internal static bool down;
		public static bool GetMouseButtonDown (int button) { return down && button == 0; }
	}

	public static class Screen {
		public const int width = 1280, height = 720;
	}

	public static class Resources {
		public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();

		public static Object Load (string path, Type type) {
			GameObject prefab;
			prefabs.TryGetValue (path, out prefab);
			return prefab;
		}
	}

	public static class Debug {
		public static void Log (object message) { Engine.Print ("log: " + message); }
	}

	public static class Random {
		static System.Random draw = new System.Random ();
		public static int seed { set { draw = new System.Random (value); } }
		public static int Range (int min, int max) { return draw.Next (min, max); }
	}

	// Kept in memory and written by Save to a file, read back on the next start; setting path
	// reads that file.
	public static class PlayerPrefs {
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		public static string path {
			get { return file; }
			set { file = value; prefs = null; }
		}

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, string> ();
					if (File.Exists (file))
						foreach (string line in File.ReadAllLines (file)) {
							int tab = line.IndexOf ('\t');
							prefs [line.Substring (0, tab)] = line.Substring (tab + 1);
						}
				}
				return prefs;
			}
		}

		public static string GetString (string key) {
			string value;
			return Prefs.TryGetValue (key, out value) ? value : "";
		}

		public static int GetInt (string key) {
			int value;
			int.TryParse (GetString (key), out value);
			return value;
		}

		public static void SetString (string key, string value) { Prefs [key] = value; }
		public static void SetInt (string key, int value) { Prefs [key] = value.ToString (); }
		public static void Save () { File.WriteAllLines (file, Prefs.Select (p => p.Key + "\t" + p.Value)); }
	}
}
