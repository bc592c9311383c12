// Stand-in for the Unity engine's player loop: holds the scene, loads scenes and runs frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// The scene's objects in the order they were made; prefabs are kept out of it.
		public static List<GameObject> objects = new List<GameObject>();
		// Build settings: each scene's name and the code that makes its objects and wires their fields.
		public static List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		internal static List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour target, string method, float time)>();
		internal static int pending = -1;
		static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);

		// Calls a script's method by name, private ones too; an exception is logged, as Unity does.
		internal static void Call(MonoBehaviour target, string method, object arg = null)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try {
				m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
		}

		internal static void Wake(List<GameObject> list)
		{
			foreach (GameObject o in list.Where(o => o.activeInHierarchy))
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().Where(b => !b.woken).ToList()) {
					b.woken = true;
					Call(b, "Awake");
				}
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Start()
		{
			Wake(objects.ToList());
			foreach (MonoBehaviour b in Live().Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
		}

		// One frame of dt seconds: Update on the scripts active when it began, OnGUI, rigidbodies, due
		// Invokes, then Destroys, a pending scene load and Start for new scripts.
		public static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour b in live.Where(b => b.gameObject.activeInHierarchy).ToList())
				Call(b, "Update");
			foreach (MonoBehaviour b in live.Where(b => b.gameObject.activeInHierarchy).ToList())
				Call(b, "OnGUI");
			GUI.click = null;
			foreach (GameObject o in objects.Where(o => o.activeInHierarchy && !(o.rigidbody is null))) {
				o.rigidbody.velocity = o.rigidbody.velocity + gravity * Time.deltaTime;
				o.transform.position = o.transform.position + o.rigidbody.velocity * Time.deltaTime;
			}
			foreach (var i in invokes.Where(i => i.time <= Time.time).ToList()) {
				invokes.Remove(i);
				if (!i.target.gameObject.destroyed)
					Call(i.target, i.method);
			}
			Settle();
		}

		// Ends the frame or the call: removes what is due to go, loads a pending scene and starts new scripts.
		public static void Settle()
		{
			foreach (GameObject o in objects.ToList())
				if (o.destroyAt <= Time.time || o.transform.parent?.gameObject.destroyed == true)
					Remove(o);
			if (pending >= 0) {
				Application.loadedLevel = pending;
				pending = -1;
				objects.ToList().ForEach(Remove);
				invokes.Clear();
				scenes[Application.loadedLevel].build();
			}
			// What was shown meanwhile starts before it can be clicked, as in Unity.
			Start();
		}

		static void Remove(GameObject o)
		{
			objects.Remove(o);
			o.destroyed = true;
			o.components.ForEach(c => c.destroyed = true);
		}
	}
}
