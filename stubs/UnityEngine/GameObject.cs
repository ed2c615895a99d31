// Stand-in for the Unity engine, which is not on these machines: only the members the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class GameObject : Object {

		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		// Itself and all its parents active
		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>
		/// This only records the flag: unlike Unity, no OnEnable or OnDisable is sent, and children
		/// follow only through activeInHierarchy.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T GetComponent<T>() {
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default(T);
		}

		/// <summary>
		/// Unlike Unity, adding a script runs no Awake or OnEnable here; only Start runs, on the
		/// next Engine.Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			Attach(component);
			return component;
		}

		void Attach(Component component) {
			component.gameObject = this;
			components.Add(component);
		}

		internal GameObject Clone(Transform parent, Dictionary<Object, Object> clones) {
			GameObject copy = new GameObject(name);
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			clones[this] = copy;
			clones[transform] = copy.transform;
			foreach (Component component in components) {
				if (component == transform)
					continue;
				Component clone = component.Copy();
				copy.Attach(clone);
				clones[component] = clone;
			}
			for (int i = 0; i < transform.childCount; i++)
				transform.GetChild(i).gameObject.Clone(copy.transform, clones);
			return copy;
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		// A copy with the same field values, for Instantiate
		internal virtual Component Copy() {
			return (Component)MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component {

		internal bool started;

		public static void print(object message) {
			Console.WriteLine(message);
		}

		internal override Component Copy() {
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}
}
