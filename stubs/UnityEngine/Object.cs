// Stand-in for the Unity engine, which is not on these machines: only the members the scripts call.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {

		public virtual string name { get; set; }

		// Clones the original's whole object into the scene and returns the clone's counterpart
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> clones = new Dictionary<Object, Object>();
			GameObject copy = source.Clone(null, clones);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return clones[original];
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t) {
			Engine.Destroy((GameObject)obj, t);
		}
	}
}
