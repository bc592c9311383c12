// Stand-in for the Unity engine (UnityEngine): only the members the scripts in src/ call, plain.
// Nothing is drawn and there is no physics engine: rigidbodies fall and move by their velocity, and
// contacts come from whoever drives the frames (see Engine).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		static bool Alive(Object o) { return !(o is null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		// Copies a GameObject, or a component's GameObject and returns the copy's matching component.
		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
			copy.transform.position = source.transform.position;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components.Skip(1)) {
				Component n = (Component)c.MemberwiseClone();
				n.gameObject = copy;
				if (n is MonoBehaviour b)
					b.woken = b.started = false;
				copy.components.Add(n);
			}
			Engine.Wake(new List<GameObject> { copy });
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.position = position;
			t.localRotation = rotation;
			return copy;
		}

		// Takes effect at the end of the frame, or t seconds of game time later.
		public static void Destroy(Object obj, float t = 0)
		{
			GameObject go = (GameObject)obj;
			go.destroyAt = Math.Min(go.destroyAt, Time.time + t);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal float destroyAt = float.PositiveInfinity;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public void SetActive(bool value) { active = value; }
		public bool CompareTag(string tag) { return this.tag == tag; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// This object and every object under it.
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		// Active objects of the scene only.
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

		// Calls the method, private ones too, on every script of this object.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
		public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool woken, started;

		// Due on game time; it fires even if the object was hidden meanwhile.
		public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Time.time + time)); }
	}

	public class Transform : Component
	{
		Vector3 local;
		Transform up;
		internal List<Transform> children = new List<Transform>();
		public Quaternion localRotation = Quaternion.identity;

		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
		public Vector3 eulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 position { get { return up is null ? local : up.position + local; } set { local = up is null ? value : value - up.position; } }

		// Keeps the world position, as Unity does.
		public Transform parent
		{
			get { return up; }
			set {
				Vector3 p = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = p;
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// Mass 1; a plain force acts for one physics step of 0.02 s.
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity = velocity + (mode == ForceMode.Impulse ? force : force * 0.02f);
		}
	}

	public class Collider : Component { public Bounds bounds; }
	public class Camera : Behaviour
	{
		public static Camera main { get { return Engine.objects.FirstOrDefault(o => o.tag == "MainCamera" && o.activeInHierarchy)?.GetComponent<Camera>(); } }
	}

	public struct Bounds { public Vector3 size; }
	public struct ContactPoint { public Vector3 point, normal; }
	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public class Texture : Object { }
	public class AudioClip : Object { }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	// Euler angles kept as they are: the game turns one axis at a time.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(Wrap(x), Wrap(y), Wrap(z)) }; }
		static float Wrap(float a) { return (a % 360 + 360) % 360; }

		// The turn about z from one direction to the other in the x-y plane.
		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			return Euler(0, 0, (float)((Math.Atan2(toDirection.y, toDirection.x) - Math.Atan2(fromDirection.y, fromDirection.x)) * 180 / Math.PI));
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public struct Color { public float r, g, b, a; }
	public struct Touch { public Vector2 position; }
	public enum KeyCode { UpArrow, Escape }
	public enum ForceMode { Force, Impulse }
	public enum Space { World, Self }

	public static class Mathf { public static float Sin(float f) { return (float)Math.Sin(f); } }

	public static class Random
	{
		static System.Random rng = new System.Random();
		// From min up to, not including, max.
		public static int Range(int min, int max) { return min + (int)(rng.NextDouble() * (max - min)); }
	}

	// Game time stands still at timeScale 0 while Update still runs.
	public static class Time { public static float time, deltaTime, timeScale = 1; }
	public static class Screen { public static int width = 800, height = 480; }

	// Set by whoever drives the frames.
	public static class Input
	{
		public static List<Touch> touches = new List<Touch>();
		public static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		// No virtual buttons are set up here, so none is ever pressed.
		public static bool GetButtonDown(string buttonName) { return false; }
	}

	// Ints kept in a small file, so they outlive a restart once saved.
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";
		static string loaded;
		static Dictionary<string, int> ints;

		static Dictionary<string, int> Ints
		{
			get {
				if (loaded != path) {
					loaded = path;
					ints = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
				}
				return ints;
			}
		}

		public static int GetInt(string key) { return Ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { Ints[key] = value; }
		public static void Save() { File.WriteAllLines(path, Ints.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static bool quitting;

		// The scene is swapped once the current frame or call is over.
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.scenes.Count)
				Debug.LogError("Level " + index + " couldn't be loaded");
			else
				Engine.pending = index;
		}
		public static void LoadLevel(string name) { LoadLevel(Engine.scenes.FindIndex(s => s.name == name)); }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit() { Console.WriteLine("Application.Quit"); quitting = true; }
	}

	public static class AudioListener { public static float volume = 1; }
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Console.WriteLine("sound " + clip.name + " at volume " + AudioListener.volume); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class GUI
	{
		// Where the mouse was clicked this frame, if it was.
		public static Vector2? click;
		public static bool Button(Rect position, string text) { return click.HasValue && position.Contains(click.Value); }
	}
}
