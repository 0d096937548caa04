// Stand-in for the engine (UnityEngine), not the engine itself: objects, components and the
// transform tree, with only the members that the game, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool dead;

		// A destroyed object compares equal to null and converts to false, as in the engine.
		public static bool operator == (Object a, Object b) {
			bool none = (object)a == null || a.dead, other = (object)b == null || b.dead;
			return none || other ? none && other : (object)a == b;
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object> ();
			GameObject copy = Copy ((GameObject)original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in map.Where (p => p.Key is Component && !(p.Key is Transform)))
				for (Type t = pair.Key.GetType (); t != typeof (MonoBehaviour) && t != typeof (Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (pair.Key);
						f.SetValue (pair.Value, v is Object && map.ContainsKey ((Object)v) ? map [(Object)v] : v);
					}
			foreach (Object o in map.Values) Engine.Call (o, "Awake");
			return copy;
		}

		static GameObject Copy (GameObject g, Transform parent, Dictionary<Object, Object> map) {
			var c = new GameObject (g.name) { tag = g.tag, layer = g.layer, active = g.active };
			c.transform.parent = parent;
			c.transform.localPosition = g.transform.localPosition;
			c.transform.rotation = g.transform.rotation;
			c.transform.localScale = g.transform.localScale;
			map [g] = c;
			map [g.transform] = c.transform;
			foreach (Component k in g.components.Skip (1)) map [k] = c.Add (k.GetType ());
			foreach (Transform child in g.transform.children) Copy (child.gameObject, c.transform, map);
			return c;
		}

		/// <summary>
		/// The argument is cast to GameObject, so only whole objects can be destroyed here, whereas
		/// Unity also destroys a lone component. The object is removed at the end of the first
		/// frame whose Time.time reaches the due time.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) {
			Engine.doomed.Add (new KeyValuePair<GameObject, float> ((GameObject)obj, Time.time + t));
		}

		public static Object[] FindObjectsOfType (Type type) {
			var found = Engine.Components<Component> ().Where (type.IsInstanceOfType).ToArray ();
			var result = Array.CreateInstance (type, found.Length);
			found.CopyTo (result, 0);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		internal bool active = true;
		internal readonly List<Component> components = new List<Component> ();

		// An object made while no scene is loaded is an asset (a prefab): it is not in the scene.
		public GameObject (string name) {
			this.name = name;
			Add (typeof (Transform));
			if (Engine.scene != null) Engine.scene.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public bool activeSelf { get { return active; } }
		/// <summary>
		/// Only this object is switched, so its children keep running, unlike Unity, where an
		/// inactive parent deactivates its whole hierarchy.
		/// </summary>
		public void SetActive (bool value) { active = value; }
		public bool CompareTag (string tag) { return this.tag == tag; }

		internal Component Add (Type type) {
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component {
			Component c = Add (typeof (T));
			if (Engine.scene != null && Engine.scene.Contains (this)) Engine.Call (c, "Awake");
			return (T)c;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public void SendMessage (string method, object value, SendMessageOptions options) {
			foreach (Component c in components.ToList ()) Engine.Call (c, method, value);
		}

		/// <summary>
		/// The whole name is matched as it stands, whereas Unity also accepts a path through the
		/// hierarchy.
		/// </summary>
		public static GameObject Find (string name) { return Engine.scene.FirstOrDefault (g => g.active && g.name == name); }
		/// <summary>
		/// Any tag string is accepted and an unknown one gives null, unlike Unity, which throws for
		/// a tag that is not defined.
		/// </summary>
		public static GameObject FindWithTag (string tag) { return Engine.scene.FirstOrDefault (g => g.active && g.tag == tag); }
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer> (); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
		public Collider collider { get { return gameObject.GetComponent<Collider> (); } }
		public bool CompareTag (string tag) { return gameObject.CompareTag (tag); }
		public void SendMessage (string method, object value, SendMessageOptions options) { gameObject.SendMessage (method, value, options); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	// Position is the parent's position plus localPosition; rotation and scale are not inherited.
	public sealed class Transform : Component {
		Transform up;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public Transform parent {
			get { return up; }
			set {
				Vector3 keep = position;
				if (up != null) up.children.Remove (this);
				up = value;
				if (up != null) up.children.Add (this);
				position = keep;
			}
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 localEulerAngles { set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }
		public void Translate (Vector3 v) { position = position + rotation * v; }
	}

	public sealed class ExecuteInEditMode : Attribute { }
	public sealed class HideInInspector : Attribute { }
	public sealed class SerializeField : Attribute { }
}
