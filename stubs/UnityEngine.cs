// Stand-in for the Unity engine (namespace UnityEngine), the host that runs the menu. Unity can't be
// had here, so this holds only the engine members that the project's code calls, doing their plain
// work in memory so that the scripts run in a console program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;

		// As in the engine, an object tests true when it exists.
		public static implicit operator bool (Object obj) {
			return obj != null;
		}
	}

	public class GameObject : Object {

		private readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
		}

		public bool activeSelf { get; private set; }

		public Transform transform { get; private set; }

		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// Wakes and enables a new script at once, as the engine does.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.name = name;
			component.gameObject = this;
			components.Add (component);
			Call (component, "Awake", null);
			Call (component, "OnEnable", null);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Calls the method of that name, public or private, on every component of this object that
		/// has one, with the value as its argument where it takes one.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ())
				Call (component, methodName, value);
		}

		private static void Call (Component component, string methodName, object value) {
			MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			object[] arguments = method.GetParameters ().Length == 0 ? null : new object[] { value };
			method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {

		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers) {
			eulerAngles = eulerAngles + eulers;
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up {
			get { return new Vector3 (0, 1, 0); }
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	/// <summary>
	/// There is no sound device here: playing prints what plays.
	/// </summary>
	public class AudioSource : Behaviour {

		public AudioClip clip;

		public void Play () {
			Console.WriteLine ("AudioSource plays " + clip.name);
		}

		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine ("AudioSource plays " + clip.name + " once");
		}
	}

	/// <summary>
	/// The host sets deltaTime for each frame it runs.
	/// </summary>
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Mathf {

		public static int Clamp (int value, int min, int max) {
			return Math.Max (min, Math.Min (max, value));
		}
	}

	public enum KeyCode {
		LeftArrow,
		RightArrow,
		Escape
	}

	public static class Input {

		private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains (key);
		}

		/// <summary>
		/// For the host: the key is down in the frames that run until ReleaseKeys.
		/// </summary>
		public static void PressKey (KeyCode key) {
			keysDown.Add (key);
		}

		public static void ReleaseKeys () {
			keysDown.Clear ();
		}
	}

	public static class Debug {

		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Records and prints what was asked of the application: there is no other scene or store here.
	/// </summary>
	public static class Application {

		public static string loadedLevel, openedURL;
		public static bool quitRequested;

		public static void LoadLevel (string name) {
			loadedLevel = name;
			Console.WriteLine ("Application.LoadLevel " + name);
		}

		public static void OpenURL (string url) {
			openedURL = url;
			Console.WriteLine ("Application.OpenURL " + url);
		}

		/// <summary>
		/// Saves PlayerPrefs, as the engine does on exit.
		/// </summary>
		public static void Quit () {
			quitRequested = true;
			PlayerPrefs.Save ();
			Console.WriteLine ("Application.Quit");
		}
	}

	/// <summary>
	/// Values live in memory. Save writes them to PlayerPrefs.txt in the working directory, one a line
	/// as type, key and value between tabs, and the first use reads that file back, so saved data
	/// outlives a run as on a device.
	/// </summary>
	public static class PlayerPrefs {

		private const string FILE_NAME = "PlayerPrefs.txt";
		private static Dictionary<string, object> values;

		private static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					if (File.Exists (FILE_NAME)) {
						foreach (string line in File.ReadAllLines (FILE_NAME)) {
							string[] parts = line.Split ('\t', 3);
							if (parts.Length < 3)
								continue;
							if (parts [0] == "int")
								values [parts [1]] = int.Parse (parts [2], CultureInfo.InvariantCulture);
							else if (parts [0] == "float")
								values [parts [1]] = float.Parse (parts [2], CultureInfo.InvariantCulture);
							else
								values [parts [1]] = parts [2];
						}
					}
				}
				return values;
			}
		}

		public static int GetInt (string key) {
			object value;
			return Values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat (string key) {
			object value;
			return Values.TryGetValue (key, out value) && value is float ? (float)value : 0;
		}

		public static string GetString (string key) {
			object value;
			return Values.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt (string key, int value) {
			Values [key] = value;
		}

		public static void SetFloat (string key, float value) {
			Values [key] = value;
		}

		public static void SetString (string key, string value) {
			Values [key] = value;
		}

		public static bool HasKey (string key) {
			return Values.ContainsKey (key);
		}

		public static void DeleteAll () {
			values = new Dictionary<string, object> ();
		}

		public static void Save () {
			File.WriteAllLines (FILE_NAME, Values.Select (pair => (pair.Value is int ? "int" : pair.Value is float ? "float" : "string") + "\t" + pair.Key + "\t" + Convert.ToString (pair.Value, CultureInfo.InvariantCulture)));
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) {
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class RangeAttribute : Attribute {
		public RangeAttribute (float min, float max) {
		}
	}
}

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text;
	}

	public class Image : MonoBehaviour {

		private float fill = 1;

		public Sprite sprite;

		// Kept within 0..1, as in the engine.
		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0, 1); }
		}
	}

	public class Button : MonoBehaviour {
	}
}
