// A plain stand-in for the Unity engine, which does not run here: only the members the scripts and the host's part call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		bool destroyed;

		public static void Destroy(Object obj) {
			obj.destroyed = true;
		}

		// There is one scene here and no scene loads, so every object stays already.
		public static void DontDestroyOnLoad(Object target) {
		}

		// As in the engine, a destroyed object compares equal to null.
		static bool Gone(Object o) { return o is null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || Gone(a) && Gone(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject() {
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.Find(c => c is T && c != null) as T;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		// Calls the method of that name, public or private, on each live component: the engine's Awake, Start, Update...
		public void SendMessage(string methodName) {
			foreach (Component c in components.ToArray()) {
				if (c == null)
					continue;
				MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
				if (method != null)
					method.Invoke(c, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	// No parent hierarchy: local and world are one. Angles read back in 0 to 360.
	public class Transform : Component {
		Vector3 angles;
		public Vector3 position { get; set; }
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Vector3 eulerAngles { get { return angles; } set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); } }
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }

		static float Wrap(float angle) {
			angle %= 360f;
			return angle < 0f ? angle + 360f : angle;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2})"; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() { return $"({x}, {y}, {width}, {height})"; }
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
	}

	// Time, screen, loading and input are state that the host sets.
	public static class Time {
		public static float deltaTime;
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	public static class Application {
		public static bool isLoadingLevel;
	}

	public static class Input {
		public static bool[] buttonsHeld = new bool[3], buttonsPressed = new bool[3];
		public static Vector3 mousePosition;

		public static bool GetMouseButton(int button) { return buttonsHeld[button]; }
		public static bool GetMouseButtonDown(int button) { return buttonsPressed[button]; }
	}

	public class Camera : Behaviour {
		public Vector3 ScreenToViewportPoint(Vector3 position) {
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	// The host's stand-in for a saved game.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// The renderer's stand-in: it writes what it would draw.
	public static class GUI {
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) {
			Console.WriteLine("DrawTexture " + position + " " + scaleMode);
		}
	}

	public enum ScaleMode { StretchToFill }

	public enum AudioRolloffMode { Logarithmic, Custom }

	public class Texture : Object {
	}

	public class AudioClip : Object {
	}

	// Nothing plays here, so a source is always stopped.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;

		public void Stop() {
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class MeshCollider : Component {
	}

	public class HideInInspector : Attribute {
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
	}

	public class Image : Behaviour {
	}
}
