/*
 * Gives each test instance its own temporary save folder, points persistentDataPath at it through
 * PERSISTENT_DATA_PATH, registers the scenes and clears the quit flag, and deletes the folder on
 * Dispose. Tests reach the scenes only through text commands passed to Program.Run and lookups
 * through Program.Find. Files are seeded before a scene starts and read back afterwards. Moves in
 * a level, such as picking a right or wrong item, winning or losing, are built from waits and
 * clicks.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is shared state
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes as a player would, on a save folder of its own
public abstract class Player : IDisposable {

	readonly string folder = Directory.CreateTempSubdirectory().FullName;

	protected Player() {
		// This must be set before any scene loads, because persistentDataPath reads the variable
		// on every access.
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
		Scenes.Register();
		Engine.quit = false;
	}

	public void Dispose() {
		Directory.Delete(folder, true);
	}

	protected static void Start(string scene) {
		Engine.Load(scene);
		// Loading only builds the scene. This 0.02 s frame runs Start and a first Update on each
		// active script.
		Engine.Frame(0.02f);
	}

	// The items on the belt start on the frame after the level
	protected void StartLevel(string scene, string language = "Es") {
		// Defaults to Es, so levels show Spanish sprites unless a test passes En.
		Save("language.xml", "<language>" + language + "</language>");
		Start(scene);
		Run("wait 0.02");
	}

	protected static void Run(string command) {
		Program.Run(command);
	}

	protected static GameObject Find(string name) {
		return Program.Find(name);
	}

	protected static string[] Sprites(params string[] names) {
		return names.Select(name => Find(name).GetComponent<SpriteRenderer>().sprite.name).ToArray();
	}

	protected static ControlPrincipal Level {
		get { return Find("ControlPrincipal").GetComponent<ControlPrincipal>(); }
	}

	protected void Save(string file, string xml) {
		File.WriteAllText(Path.Combine(folder, file), xml);
	}

	protected string Saved(string file) {
		// The file is parsed and printed without whitespace, so an indented file still equals a
		// one-line string such as <music>On</music>.
		return XElement.Load(Path.Combine(folder, file)).ToString(SaveOptions.DisableFormatting);
	}

	// Clicks an item of the belt, waiting for one to come
	static GameObject Pick(Func<SelectImagen, bool> which) {
		// Up to 60 tries one second apart. The first active item whose SelectImagen matches is
		// clicked under its sprite name, and if no match comes the method throws.
		for (int i = 0; i < 60; i++) {
			GameObject item = Engine.Active().Find(o => o.GetComponent<SelectImagen>() is SelectImagen s && which(s));
			if (item != null) {
				Run("click " + item.GetComponent<SelectImagen>().getSprite().name);
				return item;
			}
			Run("wait 1");
		}
		throw new InvalidOperationException("no such item came");
	}

	protected static GameObject Right(string sprite) {
		return Pick(s => s.getIngrediente() && s.getSprite().name == sprite);
	}

	protected static GameObject Wrong() {
		return Pick(s => !s.getIngrediente());
	}

	protected static void Win() {
		Right("tomate");
		Right("queso");
		Right("pan");
		// One extra frame after the third pick, before the tests check the end of the level.
		Run("wait 0.02");
	}

	protected static void Lose() {
		// Five wrong picks, the count FifthMistakeEndsTheGame expects to end the game.
		for (int i = 0; i < 5; i++)
			Wrong();
	}
}
