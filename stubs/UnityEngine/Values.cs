// Stand-in for the Unity engine, which is not on these machines: only the members the scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right {
			get { return new Vector3(1f, 0f, 0f); }
		}

		public static Vector3 left {
			get { return new Vector3(-1f, 0f, 0f); }
		}

		public static Vector3 operator *(Vector3 v, float d) {
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Vector2 {

		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Quaternion {
	}

	public enum KeyCode {
		Escape
	}

	public static class Mathf {

		public static float Abs(float f) {
			return Math.Abs(f);
		}
	}

	public static class Random {

		static readonly System.Random generator = new System.Random();

		// In [0, 1]
		public static float value {
			// NextDouble never returns 1, so unlike Unity's Random.value, whose range includes 1,
			// this always stays below 1.
			get { return (float)generator.NextDouble(); }
		}

		// max is excluded
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}

	public static class Time {

		public static float deltaTime { get; internal set; }
	}

	// Set by the host
	public static class Input {

		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) {
			// This reads only the set the host fills, so a key stays down until it is removed from
			// the set, whereas Unity reads the device.
			return keys.Contains(key);
		}
	}

	public static class Application {

		public static string loadedLevelName { get; internal set; }

		// PERSISTENT_DATA_PATH, else ~/.persistentData; created when missing
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".persistentData");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		// The scene changes at the end of the frame
		public static void LoadLevel(string name) {
			Engine.pendingLevel = name;
		}

		public static void Quit() {
			Engine.quit = true;
		}
	}
}
