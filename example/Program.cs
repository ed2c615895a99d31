// The engine's part, played on the stand-in in stubs/UnityEngine: loads a scene, runs frames and
// hands the commands read from standard input to the scripts as clicks and keys.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Fixed step in seconds for every Engine.Frame call; wait turns seconds into a frame count
	/// with it, so wait 1 runs 50 frames and wait 0.1 runs 5.
	/// </summary>
	const float frame = 0.02f;

	/// <summary>
	/// Scenes must be registered and the loaded callback set before the first Load, which takes the
	/// first argument or falls back to menu; one frame runs before any command is read.
	/// </summary>
	public static void Main(string[] args) {
		Scenes.Register();
		Engine.loaded = name => Console.WriteLine("scene " + name);
		Engine.Load(args.Length > 0 ? args[0] : "menu");
		Engine.Frame(frame);
		string line;
		// quit is tested before ReadLine, so once a script sets it no further input line is
		// consumed.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
		if (Engine.quit)
			Console.WriteLine("quit");
	}

	public static void Run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// Looked up for any command with a second word, wait included, but only click and swipe
		// use the result.
		GameObject target = words.Length > 1 ? Find(words[1]) : null;
		if (words[0] == "wait" && words.Length == 2 && Number(words[1], out float seconds)) {
			for (int i = 0; i < Math.Round(seconds / frame); i++)
				Engine.Frame(frame);
		}
		else if (words[0] == "click" && words.Length == 2 && target != null) {
			Engine.Click(target, 0f, 0f);
			Engine.Frame(frame);
		}
		else if (words[0] == "swipe" && words.Length == 4 && target != null && Number(words[2], out float down) && Number(words[3], out float up)) {
			Engine.Click(target, down, up);
			Engine.Frame(frame);
		}
		else if (line.Trim() == "key escape") {
			// The trimmed line must be exactly this text; the key is held for one frame, long
			// enough for Input.GetKey checks in that frame's Updates, then released.
			Input.keys.Add(KeyCode.Escape);
			Engine.Frame(frame);
			Input.keys.Remove(KeyCode.Escape);
		}
		else if (line.Trim() == "show") {
			foreach (GameObject o in Engine.Active()) {
				Sprite sprite = o.GetComponent<SpriteRenderer>()?.sprite;
				Animator animator = o.GetComponent<Animator>();
				AudioSource audio = o.GetComponent<AudioSource>();
				// Positions print with at most two decimals in invariant culture, so x 1.5 and y
				// -2 show as 1.5 -2; a missing component prints -.
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1:0.##} {2:0.##} {3} {4} {5}", o.name, o.transform.position.x, o.transform.position.y,
					sprite?.name ?? "-", animator?.state ?? "-", audio != null && audio.isPlaying ? "playing" : "-"));
			}
		}
		else if ((words[0] == "click" && words.Length == 2 || words[0] == "swipe" && words.Length == 4) && target == null)
			Console.WriteLine("no object " + words[1]);
		else
			Console.WriteLine("unknown command: " + line);
	}

	static bool Number(string word, out float value) {
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// The first object active in hierarchy whose name, or whose sprite's name, is name
	public static GameObject Find(string name) {
		// Sprite names match too, so after setLanguage puts playIn on the play button, click
		// playIn reaches that object.
		return Engine.Active().Find(o => o.name == name || o.GetComponent<SpriteRenderer>()?.sprite?.name == name);
	}
}
