// Stand-in for the Unity engine, which is not on these machines: only the members the scripts call.
// Positions only: no rotation or scale is applied.
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component {

		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Quaternion rotation;

		// The parent's world position plus localPosition
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting it keeps the world position
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		public void DetachChildren() {
			foreach (Transform child in children.ToArray())
				child.parent = null;
		}

		public void Translate(Vector3 translation) {
			localPosition = localPosition + translation;
		}
	}
}
