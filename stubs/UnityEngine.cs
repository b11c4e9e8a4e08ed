// Stand-in for the Unity engine (4.x API): only what the game's scripts and the example host call.
// Sound, drawing, scene loading and saving print one line instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) {
			// Only a null reference is false here, whereas Unity also treats a destroyed object as
			// false.
			return o != null;
		}

		// No clock here: the object leaves the scene at once.
		public static void Destroy (Object obj, float t) {
			MonoBehaviour.print ("destroy " + obj.name + " after " + t + " s");
			// Only a GameObject is accepted here. Unity's Destroy also removes a single component
			// or asset.
			GameObject go = (GameObject)obj;
			foreach (Component c in go.GetComponentsInChildren (typeof(Transform)))
				GameObject.scene.Remove (c.gameObject);
			go.transform.parent = null;
		}

		public static Object FindObjectOfType (Type type) {
			foreach (GameObject go in GameObject.scene)
				foreach (Component c in go.components)
					if (type.IsInstanceOfType (c))
						return c;
			return null;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public Component[] GetComponentsInChildren (Type type) {
			List<Component> found = components.FindAll (type.IsInstanceOfType);
			foreach (Transform child in transform)
				found.AddRange (child.gameObject.GetComponentsInChildren (type));
			return found.ToArray ();
		}

		// Calls the method on each script of this object, public or not, as the engine does.
		public void SendMessage (string methodName) {
			foreach (Component c in components.ToArray ()) {
				// A message that no script handles passes silently here, whereas Unity by default
				// logs an error.
				MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (c is MonoBehaviour && m != null)
					m.Invoke (c, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public class Transform : Component {
		List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 position;
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);

		public Vector3 forward {
			get {
				Quaternion q = rotation;
				return new Vector3 (2 * (q.x * q.z + q.w * q.y), 2 * (q.y * q.z - q.w * q.x), 1 - 2 * (q.x * q.x + q.y * q.y));
			}
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value)
					value.children.Add (this);
			}
		}

		public Transform Find (string childName) {
			// This matches a direct child's name only, whereas Unity's Find also takes a
			// slash-separated path.
			return children.Find (c => c.name == childName);
		}

		public IEnumerator GetEnumerator () {
			return children.GetEnumerator ();
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString () {
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Random {
		static System.Random generator = new System.Random ();

		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}
	}

	public static class Screen {
		/// <summary>
		/// The screen is a fixed 1280 by 720, whereas Unity reports the real display size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public class AnimationClip : Object {
	}

	public class AnimationState {
		public int layer;
		public float speed = 1;
		public bool enabled;
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this [string clipName] {
			get {
				// An unknown clip name gets a new state here, whereas Unity's indexer gives null.
				if (!states.ContainsKey (clipName))
					states [clipName] = new AnimationState ();
				return states [clipName];
			}
		}

		// Like Unity, stops the other clips of the same layer.
		public void Play (string clipName) {
			AnimationState state = this [clipName];
			foreach (AnimationState other in states.Values)
				if (other.layer == state.layer)
					other.enabled = false;
			state.enabled = true;
		}

		public void Stop (string clipName) {
			this [clipName].enabled = false;
		}

		public bool IsPlaying (string clipName) {
			return this [clipName].enabled;
		}
	}

	public enum ForceMode {
		Impulse
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		// Mass 1: an impulse adds straight to the velocity.
		public void AddForce (Vector3 force, ForceMode mode) {
			velocity = velocity + force;
		}
	}

	public class CapsuleCollider : Component {
	}

	public class Texture : Object {
	}

	public class GUIStyle {
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public static class GUI {
		public static GUISkin skin;
		// Set by the host for the next GUI pass; the first button that holds it uses it up.
		public static Vector3? click;

		public static void DrawTexture (Rect position, Texture image) {
			MonoBehaviour.print ("draw " + image.name);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			if (click == null || !position.Contains (click.Value))
				return false;
			click = null;
			return true;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip, float volumeScale) {
			MonoBehaviour.print ("play " + clip.name);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Application {
		public static int loadedLevel;

		// Loading a level ends the objects of the current one.
		public static void LoadLevel (int index) {
			MonoBehaviour.print ("load level " + index);
			loadedLevel = index;
			GameObject.scene.Clear ();
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> prefs = new Dictionary<string, string> ();

		public static void SetString (string key, string value) {
			prefs [key] = value;
		}

		public static void Save () {
			foreach (KeyValuePair<string, string> pref in prefs)
				MonoBehaviour.print ("saved " + pref.Key + "=" + pref.Value);
		}
	}
}
