// Stand-in for the engine (UnityEngine), not the engine itself: the built-in components and
// assets the game calls, with blank art (a texture or a clip is only a name).
using System;
using System.Linq;

namespace UnityEngine {
	public sealed class Camera : Component {
		public float depth;

		public static Camera main {
			get {
				GameObject eye = GameObject.FindWithTag ("MainCamera");
				return eye == null ? null : eye.GetComponent<Camera> ();
			}
		}

		// Only the screen centre is asked for, so the ray runs along the camera's forward.
		public Ray ScreenPointToRay (Vector3 position) { return new Ray (transform.position, transform.rotation * Vector3.forward); }
	}

	// An axis-aligned box of the given size around its object.
	public sealed class Collider : Component {
		public Vector3 size;

		internal bool Overlaps (Collider other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs (a.x - b.x) * 2 < size.x + other.size.x && Math.Abs (a.y - b.y) * 2 < size.y + other.size.y
				&& Math.Abs (a.z - b.z) * 2 < size.z + other.size.z;
		}
	}

	public sealed class Renderer : Component {
		public bool enabled = true;
		public Material material;
	}

	public struct Material {
		public Color color;
	}

	public sealed class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) { Engine.Print ("sound: " + clip.name); }
	}

	public sealed class AudioClip : Object { }
	public sealed class Texture2D : Object { }

	// The OnGUI pass is recorded line by line in Engine.screen. A pending click makes the first
	// button that shows it return true; pending typed text is what the next text area returns.
	public static class GUI {
		public static GUISkin skin = new GUISkin ();

		public static void Label (Rect position, string text) { Engine.screen.Add ("label: " + text); }
		public static void Label (Rect position, string text, GUIStyle style) { Label (position, text); }
		public static void Label (Rect position, Texture2D image) { Label (position, "[image " + image.name + "]"); }
		public static bool Button (Rect position, Texture2D image) { return Button ("[image " + image.name + "]", image.name); }
		public static bool Button (Rect position, string text) { return Button (text, text); }

		static bool Button (string shown, string text) {
			Engine.screen.Add ("button: " + shown);
			if (Engine.click != text) return false;
			Engine.click = null;
			return true;
		}

		public static string TextArea (Rect position, string text, int maxLength, GUIStyle style) {
			if (Engine.typed != null) text = new string (Engine.typed.Take (maxLength).ToArray ());
			Engine.typed = null;
			Engine.screen.Add ("text: " + text);
			return text;
		}
	}

	public static class GUILayout {
		public static void BeginArea (Rect screenRect) { }
		public static void BeginArea (Rect screenRect, GUIStyle style) { }
		public static void EndArea () { }
		public static void BeginVertical () { }
		public static void EndVertical () { }
		public static void BeginHorizontal () { }
		public static void EndHorizontal () { }
		public static void Box (string text, params GUILayoutOption[] options) { Engine.screen.Add ("box: " + text); }
		public static void Label (string text) { Engine.screen.Add ("label: " + text); }
		public static GUILayoutOption Width (float width) { return new GUILayoutOption (); }
		public static GUILayoutOption Height (float height) { return new GUILayoutOption (); }
		public static GUILayoutOption ExpandWidth (bool expand) { return new GUILayoutOption (); }
		public static GUILayoutOption ExpandHeight (bool expand) { return new GUILayoutOption (); }
	}

	public sealed class GUILayoutOption { }
	public sealed class GUIStyle { }

	public sealed class GUISkin {
		public GUIStyle box = new GUIStyle (), label = new GUIStyle ();
		public GUIStyle[] customStyles = { new GUIStyle () };
	}
}
