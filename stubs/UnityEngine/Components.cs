// Stand-in for the Unity engine, which is not on these machines: only the members the scripts call.
// Nothing is drawn or heard: sprites are names alone, and animators and audio sources keep what
// they were told so it can be read.
using System.Collections.Generic;

namespace UnityEngine {

	public class Sprite : Object {

		public Sprite(string name) {
			this.name = name;
		}
	}

	public class SpriteRenderer : Component {

		public Sprite sprite;
	}

	public class Animator : Component {

		public float speed = 1f;

		// The last state given to Play, and the integers given to SetInteger
		public string state;
		public readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void Play(string stateName, int layer, float normalizedTime) {
			state = stateName;
		}

		public void SetInteger(string name, int value) {
			integers[name] = value;
		}
	}

	public class AudioSource : Component {

		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}
}
