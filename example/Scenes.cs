// The scenes, built in code in place of the engine's scene files: each object with its scripts
// and inspector fields, and blank sprites that have names.
using System;
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// Each name maps to the method that builds that scene; the level scenes are scene01 to
	/// scene03, the names that ControlPrinMenu.LeerLevelsXML and the next buttons produce.
	/// </summary>
	public static void Register() {
		Engine.Register("menu", Menu);
		Engine.Register("options", Options);
		Engine.Register("levels", Levels);
		for (int n = 1; n <= 3; n++) {
			// Copies n because a for loop has one variable for all passes; captured directly, all
			// three lambdas would read 4 after the loop and build Level(4).
			int level = n;
			Engine.Register("scene0" + n, () => Level(level));
		}
	}

	/// <summary>
	/// One new Sprite per name, in order; the pairs below keep the Es sprite at index 0 and the In
	/// sprite at index 1.
	/// </summary>
	static Sprite[] Sprites(params string[] names) {
		return Array.ConvertAll(names, name => new Sprite(name));
	}

	/// <summary>
	/// Every object made here gets a SpriteRenderer, even with a null sprite, so scripts and
	/// Program.Find can read one from it.
	/// </summary>
	static GameObject Make(string name, Sprite sprite, GameObject parent = null) {
		GameObject o = new GameObject(name);
		o.AddComponent<SpriteRenderer>().sprite = sprite;
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	static GameObject Button(string name, Sprite sprite, string scene, GameObject parent = null) {
		GameObject o = Make(name, sprite, parent);
		// LoadLevel keeps the scene name it loads; play is given null here and gets its name from
		// ControlPrinMenu.
		o.AddComponent<LoadLevel>().levelName = scene;
		return o;
	}

	/// <summary>
	/// Starting inactive matters for music: ControlPrinMenu activates and plays it only when
	/// music.xml holds On.
	/// </summary>
	static AudioSource Audio(string name, bool active) {
		GameObject o = new GameObject(name);
		o.SetActive(active);
		return o.AddComponent<AudioSource>();
	}

	static void Menu() {
		Sprite[] flag = Sprites("banderaEs", "banderaIn"), play = Sprites("playEs", "playIn");
		Sprite[] options = Sprites("optionsEs", "optionsIn"), levels = Sprites("levelsEs", "levelsIn");
		Sprite[] exit = Sprites("menuSalirEs", "menuSalirIn");
		ControlPrinMenu control = new GameObject("ControlPrinMenu").AddComponent<ControlPrinMenu>();
		// Buttons start on their Es sprites; ControlPrinMenu.setLanguage swaps in index 1 when
		// language.xml holds En.
		GameObject languageObject = Make("languageButton", flag[0]);
		languageButton language = languageObject.AddComponent<languageButton>();
		// With level.xml holding only level1 the child count is 1, so LeerLevelsXML sets scene01;
		// with four children, more than scenesCont 3, it sets scene03.
		GameObject playObject = Button("play", play[0], null);
		GameObject optionsObject = Button("options", options[0], "options");
		GameObject levelsObject = Button("levels", levels[0], "levels");
		GameObject exitMenu = Make("exitMenu", exit[0]);
		// The exit menu starts hidden; Escape in ControlPrinMenu.Update activates it and
		// deactivates every transform in buttons, and cancelButton is given the same menu and
		// array.
		exitMenu.SetActive(false);
		Make("out", null, exitMenu).AddComponent<outButton>();
		cancelButton cancel = Make("cancel", null, exitMenu).AddComponent<cancelButton>();
		AudioSource music = Audio("music", false);
		AudioSource click = Audio("click", true);
		Transform[] buttons = { languageObject.transform, playObject.transform, optionsObject.transform, levelsObject.transform };
		// Only the three scene buttons play the shared click source; the language button gets
		// none.
		foreach (GameObject button in new[] { playObject, optionsObject, levelsObject })
			button.AddComponent<PlaySound>().sound = click;

		// Must match the three level scenes registered above, since LeerLevelsXML uses it to cap
		// the loaded scene.
		control.scenesCont = 3;
		control.languageButton = languageObject.GetComponent<SpriteRenderer>();
		// Chained assignments give the controller and languageButton the very same sprite objects.
		control.esSprite = language.esSprite = flag[0];
		control.inSprite = language.inSprite = flag[1];
		control.playLevel = playObject.transform;
		control.playButton = language.playButton = playObject.GetComponent<SpriteRenderer>();
		control.playButtonEs = language.playButtonEs = play[0];
		control.playButtonIn = language.playButtonIn = play[1];
		control.optionsButton = language.optionsButton = optionsObject.GetComponent<SpriteRenderer>();
		control.optionsButtonEs = language.optionsButtonEs = options[0];
		control.optionsButtonIn = language.optionsButtonIn = options[1];
		control.levelsButton = language.levelsButton = levelsObject.GetComponent<SpriteRenderer>();
		control.levelsButtonEs = language.levelsButtonEs = levels[0];
		control.levelsButtonIn = language.levelsButtonIn = levels[1];
		control.menuSalir = exitMenu.GetComponent<SpriteRenderer>();
		control.menuSalirEs = exit[0];
		control.menuSalirIn = exit[1];
		control.menu = cancel.menu = exitMenu.transform;
		control.desactivar = cancel.activar = buttons;
		control.musica = music;
	}

	static void Options() {
		Sprite[] back = Sprites("volverEs", "volverIn"), languageLabel = Sprites("confIdiomaLEs", "confIdiomaLIn");
		Sprite[] musicLabel = Sprites("confMusicaEs", "confMusicaIn"), soundsLabel = Sprites("confSonidoEs", "confSonidoIn");
		Sprite[] languageSprites = Sprites("confIdiomaBEs", "confIdiomaBIn"), onOff = Sprites("confMusicaBOn", "confMusicaBOff");
		ControlPrinOptions control = new GameObject("ControlPrinOptions").AddComponent<ControlPrinOptions>();
		// ControlPrinOptions gives these their sprites
		control.menuButton = Button("back", null, "menu").GetComponent<SpriteRenderer>();
		control.confIdioL = Make("languageLabel", null).GetComponent<SpriteRenderer>();
		control.confMusicaL = Make("musicLabel", null).GetComponent<SpriteRenderer>();
		control.confSonidoL = Make("soundsLabel", null).GetComponent<SpriteRenderer>();
		GameObject languageObject = Make("language", null);
		ConfIdiomaButton language = languageObject.AddComponent<ConfIdiomaButton>();
		// Both toggles start on the sprite named confMusicaBOff, the name their OnMouseDown
		// compares; each Update then sets the sprite from the file: with On it shows
		// confMusicaBOff, a click writes Off, the next Update shows confMusicaBOn and the next
		// click writes On.
		ConfMusicaButton musicButton = Make("musicButton", onOff[1]).AddComponent<ConfMusicaButton>();
		ConfSonidoButton soundsButton = Make("soundsButton", onOff[1]).AddComponent<ConfSonidoButton>();
		control.musica = Audio("music", false);

		// ConfIdiomaButton picks its branch by comparing this renderer's sprite name with
		// confIdiomaBEs, so the sprite names here must stay as written.
		control.confIdio = languageObject.GetComponent<SpriteRenderer>();
		control.confIdioBEs = language.confIdioBEs = languageSprites[0];
		control.confIdioBIn = language.confIdioBIn = languageSprites[1];
		// The language button gets the controller's own renderers, so a click changes the sprites
		// the controller set.
		language.menuButton = control.menuButton;
		control.menuButtonEs = language.menuButtonEs = back[0];
		control.menuButtonIn = language.menuButtonIn = back[1];
		language.confIdioL = control.confIdioL;
		control.confIdioLEs = language.confIdioLEs = languageLabel[0];
		control.confIdioLIn = language.confIdioLIn = languageLabel[1];
		language.confMusicaL = control.confMusicaL;
		control.confMusicaEs = language.confMusicaEs = musicLabel[0];
		control.confMusicaIn = language.confMusicaIn = musicLabel[1];
		language.confSonidoL = control.confSonidoL;
		control.confSonidoEs = language.confSonidoEs = soundsLabel[0];
		control.confSonidoIn = language.confSonidoIn = soundsLabel[1];
		musicButton.confMusicaBOn = soundsButton.confMusicaBOn = onOff[0];
		musicButton.confMusicaBOff = soundsButton.confMusicaBOff = onOff[1];
	}

	static void Levels() {
		fondoMenuMov background = new GameObject("background").AddComponent<fondoMenuMov>();
		GameObject levelList = new GameObject("levelList");
		// Each button is parented under levelList, whose transform goes to fondoMenuMov with up 0
		// and down 50; level n loads scene0n.
		for (int n = 1; n <= 3; n++)
			Button("level" + n, null, "scene0" + n, levelList);
		background.levels = levelList.transform;
		background.up = 0;
		background.down = 50;
		Button("back", null, "menu");
	}

	static void Level(int level) {
		GameObject controlObject = new GameObject("ControlPrincipal");
		SceneLanguage language = controlObject.AddComponent<SceneLanguage>();
		ControlPrincipal control = controlObject.AddComponent<ControlPrincipal>();
		GameObject belt = new GameObject("belt");
		// Both padre objects are children of belt, whose transform and Animator also go to
		// ControlPrincipal.
		PadreComida1 padre1 = Make("padre1", null, belt).AddComponent<PadreComida1>();
		PadreComida2 padre2 = Make("padre2", null, belt).AddComponent<PadreComida2>();

		// Prefabs: not in the scene
		GameObject comida = Make("comida", null);
		SelectImagen select = comida.AddComponent<SelectImagen>();
		// Comportamiento asks SelectImagen.getIngrediente on each click to choose between the bien
		// and mal sound.
		select.ingrediente = Sprites("tomate", "queso", "pan");
		select.noIngrediente = Sprites("zapato", "piedra", "llave");
		Comportamiento comportamiento = comida.AddComponent<Comportamiento>();
		comportamiento.bien = Audio("bien", true).transform;
		comportamiento.mal = Audio("mal", true).transform;
		// Comportamiento.OnMouseDown instantiates bien or mal, activates the copy and plays it;
		// both originals carry DestroySound.
		comportamiento.bien.gameObject.AddComponent<DestroySound>();
		comportamiento.mal.gameObject.AddComponent<DestroySound>();
		// The template and both sounds are passed to Engine.Unlist, matching the note that they
		// are not in the scene.
		Engine.Unlist(comida);
		Engine.Unlist(comportamiento.bien.gameObject);
		Engine.Unlist(comportamiento.mal.gameObject);
		padre1.comida = padre2.comida = comida.transform;

		Transform[] ingredientes = { Make("Tomate", null).transform, Make("Queso", null).transform, Make("Pan", null).transform };
		// The three ingredient objects start inactive and are handed to ControlPrincipal as
		// ingredientes.
		foreach (Transform ingrediente in ingredientes)
			ingrediente.gameObject.SetActive(false);
		Sprite[] errores = Sprites("errores0", "errores1", "errores2", "errores3", "errores4", "errores5");
		GameObject contadorIng = Make("contadorIng", null);
		GameObject receta = Make("receta", null);
		// The errores object starts on errores0, and ContNoIngSprite holds all six in order.
		GameObject erroresObject = Make("errores", errores[0]);
		GameObject conejo = new GameObject("conejo");
		conejo.AddComponent<Conejo>();
		GameObject menu = Make("gameMenu", null);
		menu.SetActive(false);
		Make("reload", null, menu).AddComponent<Reload>();
		Button("levels", null, "levels", menu);
		// Level 1 leads to scene02, level 2 to scene03, and level 3 back to levels.
		Button("next", null, level < 3 ? "scene0" + (level + 1) : "levels", menu);

		// SceneLanguage gets one renderer with one-element Es and In arrays, both for receta.
		language.sprites = new[] { receta.GetComponent<SpriteRenderer>() };
		language.Es = Sprites("recetaEs");
		language.In = Sprites("recetaIn");
		control.ContNoIngSprite = errores;
		control.ContNoIngSpriteTarget = erroresObject.GetComponent<SpriteRenderer>();
		control.tiempoInicio = new GameObject("tiempo").AddComponent<Animator>();
		control.move = belt.transform;
		control.padre1 = padre1.transform;
		control.padre2 = padre2.transform;
		control.bandaTransporte = belt.AddComponent<Animator>();
		control.conejo = conejo.AddComponent<Animator>();
		control.ingredientes = ingredientes;
		control.contadorIng = contadorIng.GetComponent<SpriteRenderer>();
		control.contadorIngSprites = Sprites("contador1", "contador2", "contador3");
		control.receta = receta.GetComponent<SpriteRenderer>();
		control.recetaOcultaSprite = new Sprite("recetaOculta");
		control.menu = menu.transform;
		control.menuSpriteEs = Sprites("menuEs0", "menuEs1", "menuEs2", "menuEs3");
		control.menuSpriteIn = Sprites("menuIn0", "menuIn1", "menuIn2", "menuIn3");
		// Gathers the receta, contadorIng and errores transforms into one array for
		// ControlPrincipal.
		control.elementos = new[] { receta.transform, contadorIng.transform, erroresObject.transform };
	}
}
