// Stand-in for the Unity engine's own part, the player that runs the scripts: scenes registered
// by name with a builder, frames, and clicks. It has no counterpart among Unity's classes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<KeyValuePair<GameObject, double>> destroys = new List<KeyValuePair<GameObject, double>>();
		static double time;

		// The objects of the scene, in the order they were made
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string pendingLevel;

		// Set by Application.Quit: the host stops
		public static bool quit;

		// Told the name of each scene loaded
		public static Action<string> loaded;

		public static void Register(string name, Action builder) {
			scenes[name] = builder;
		}

		// Empties the scene and runs its builder
		public static void Load(string name) {
			pendingLevel = null;
			if (!scenes.TryGetValue(name, out Action builder)) {
				Console.Error.WriteLine("no scene " + name);
				return;
			}
			objects.Clear();
			destroys.Clear();
			Application.loadedLevelName = name;
			builder();
			if (loaded != null)
				loaded(name);
		}

		// Takes an object and its children out of the scene: a prefab, or a destroyed object
		public static void Unlist(GameObject gameObject) {
			objects.Remove(gameObject);
			for (int i = 0; i < gameObject.transform.childCount; i++)
				Unlist(gameObject.transform.GetChild(i).gameObject);
		}

		public static List<GameObject> Active() {
			return objects.FindAll(o => o.activeInHierarchy);
		}

		internal static void Destroy(GameObject gameObject, float t) {
			destroys.Add(new KeyValuePair<GameObject, double>(gameObject, time + t));
		}

		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				foreach (Component component in o.components)
					if (component is MonoBehaviour behaviour)
						behaviours.Add(behaviour);
			foreach (MonoBehaviour behaviour in behaviours)
				if (!behaviour.started && behaviour.gameObject.activeInHierarchy) {
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.started && behaviour.gameObject.activeInHierarchy)
					Send(behaviour, "Update");
			// Float frames add up just short of whole seconds
			foreach (KeyValuePair<GameObject, double> due in destroys.FindAll(d => d.Value <= time + 1e-4)) {
				destroys.Remove(due);
				due.Key.transform.parent = null;
				Unlist(due.Key);
			}
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		// Press at screen x downX and release at upX
		public static void Click(GameObject target, float downX, float upX) {
			Input.mousePosition = new Vector3(downX, 0f, 0f);
			Send(target, "OnMouseDown");
			Input.mousePosition = new Vector3(upX, 0f, 0f);
			Send(target, "OnMouseUp");
		}

		static void Send(GameObject target, string message) {
			foreach (Component component in target.components.ToArray())
				if (component is MonoBehaviour behaviour && target.activeInHierarchy)
					Send(behaviour, message);
		}

		// By name, private methods too; what a script throws is written out and the frame goes on
		static void Send(MonoBehaviour behaviour, string message) {
			MethodInfo method = behaviour.GetType().GetMethod(message,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try {
				if (method != null)
					method.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
