/*
 * Each test loads a scene through the Player helpers, drives it with text commands such as wait,
 * click, key and swipe, and then checks saved XML, sprite names, audio state and
 * Application.loadedLevelName. Files written with Save before Start are what the scene reads on
 * its first frame. All tests share one static Engine, so each one begins by loading its own scene.
 * Sprite names carry the language: after En the menus show names ending in In, and after Es names
 * ending in Es.
 */
using UnityEngine;
using Xunit;

// One test for each job of the game, in the order of the list of jobs
public class JobTests : Player {

	static readonly string[] menuButtons = { "languageButton", "play", "options", "levels" };
	static readonly string[] optionsSprites = { "back", "languageLabel", "language", "musicLabel", "soundsLabel" };

	[Fact]
	public void MainMenuWritesTheDefaultsThenShowsThem() {
		Start("menu");
		Assert.Equal("<language>En</language>", Saved("language.xml"));
		Assert.Equal("<levels><level1>0</level1></levels>", Saved("level.xml"));
		Assert.Equal("<music>On</music>", Saved("music.xml"));
		Assert.Equal("<sounds>On</sounds>", Saved("sounds.xml"));
		Run("wait 0.02");
		Assert.Equal(new[] { "banderaIn", "playIn", "optionsIn", "levelsIn" }, Sprites(menuButtons));
		Assert.Equal("menuSalirIn", Find("ControlPrinMenu").GetComponent<ControlPrinMenu>().menuSalir.sprite.name);
		Assert.True(Find("music").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("scene01", Find("play").GetComponent<LoadLevel>().levelName);
	}

	[Fact]
	public void ButtonsLoadTheirScenes() {
		Start("menu");
		Run("wait 0.02");
		Run("click play");
		Assert.Equal("scene01", Application.loadedLevelName);
		Start("menu");
		// Each click happens in the scene the previous pair reached: options is clicked in the
		// menu, back in options, levels in the menu again, and level2 in the level list.
		foreach ((string button, string scene) in new[] { ("options", "options"), ("back", "menu"), ("levels", "levels"), ("level2", "scene02") }) {
			Run("click " + button);
			Assert.Equal(scene, Application.loadedLevelName);
		}
	}

	[Fact]
	public void FlagSwapsTheLanguage() {
		Start("menu");
		Run("wait 0.02");
		Run("click languageButton");
		Assert.Equal("<language>Es</language>", Saved("language.xml"));
		Assert.Equal(new[] { "banderaEs", "playEs", "optionsEs", "levelsEs" }, Sprites(menuButtons));
		// The flag chooses by its current sprite name (banderaEs goes to En, anything else to Es),
		// so a second click returns to English and rewrites the file.
		Run("click languageButton");
		Assert.Equal("<language>En</language>", Saved("language.xml"));
		Assert.Equal(new[] { "banderaIn", "playIn", "optionsIn", "levelsIn" }, Sprites(menuButtons));
	}

	[Fact]
	public void EscapeShowsTheExitMenuWhichCancelsOrQuits() {
		Start("menu");
		Run("key escape");
		Assert.NotNull(Find("exitMenu"));
		Assert.All(menuButtons, button => Assert.Null(Find(button)));
		// cancelButton deactivates its menu and then activates every entry of its activar array,
		// so all four menu buttons must be listed there for the next assert to hold.
		Run("click cancel");
		Assert.Null(Find("exitMenu"));
		Assert.All(menuButtons, button => Assert.NotNull(Find(button)));
		Run("key escape");
		Run("click out");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void OptionsShowTheSavedLanguageAndFollowTheMusic() {
		Save("language.xml", "<language>En</language>");
		Start("options");
		Assert.Equal(new[] { "volverIn", "confIdiomaLIn", "confIdiomaBIn", "confMusicaIn", "confSonidoIn" }, Sprites(optionsSprites));
		// No music.xml was saved, so on the first frame LeerMusicXML returns false and
		// ControlPrinOptions.Update writes music On.
		Assert.Equal("<music>On</music>", Saved("music.xml"));
		Run("wait 0.02");
		AudioSource music = Find("music").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		// Overwriting the file mid-scene is enough, because every Update rereads music.xml and
		// calls Stop whenever the text is not On.
		Save("music.xml", "<music>Off</music>");
		Run("wait 0.02");
		Assert.False(music.isPlaying);
		// ControlPrinOptions.Update asks for the menu scene on every frame in which Escape is
		// held.
		Run("key escape");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void OptionButtonsWriteTheirFilesAndFollowThem() {
		Save("language.xml", "<language>Es</language>");
		Save("sounds.xml", "<sounds>On</sounds>");
		Start("options");
		Run("click language");
		Assert.Equal("<language>En</language>", Saved("language.xml"));
		Assert.Equal(new[] { "volverIn", "confIdiomaLIn", "confIdiomaBIn", "confMusicaIn", "confSonidoIn" }, Sprites(optionsSprites));
		Run("click language");
		Assert.Equal("<language>Es</language>", Saved("language.xml"));
		Assert.Equal(new[] { "volverEs", "confIdiomaLEs", "confIdiomaBEs", "confMusicaEs", "confSonidoEs" }, Sprites(optionsSprites));
		// Both toggles are checked against the same sprite names: confMusicaBOff before a click,
		// confMusicaBOn after the click that writes Off.
		foreach ((string button, string file) in new[] { ("musicButton", "music"), ("soundsButton", "sounds") }) {
			Assert.Equal("confMusicaBOff", Sprites(button)[0]);
			Run("click " + button);
			Assert.Equal("<" + file + ">Off</" + file + ">", Saved(file + ".xml"));
			Assert.Equal("confMusicaBOn", Sprites(button)[0]);
			Run("click " + button);
			Assert.Equal("<" + file + ">On</" + file + ">", Saved(file + ".xml"));
		}
	}

	[Fact]
	public void LevelSelectDriftsAndSwipes() {
		Start("levels");
		Transform background = Find("background").transform;
		Run("wait 1");
		Assert.Equal(0.3, background.position.x, 1);
		// At 11.1 the next Update still moves right once, because it translates before it
		// compares. It then sees x > 11 and turns left, so one second at 0.3 units per second ends
		// near 10.8.
		background.position = new Vector3(11.1f, 0f, 0f);
		Run("wait 1");
		Assert.True(background.position.x < 11f);
		// Pressing at 400 and releasing at 200 gives a difference of 200, which is above 120 and
		// positive, so the list rises by 52. The reverse swipe gives -200, and because y = 52 > 2
		// the list drops back to 0.
		Run("swipe background 400 200");
		Assert.Equal(52f, Find("levelList").transform.position.y);
		Run("swipe background 200 400");
		Assert.Equal(0f, Find("levelList").transform.position.y);
	}

	[Fact]
	public void LevelStartsAndTheBeltRuns() {
		StartLevel("scene01", "En");
		Transform padre1 = Level.padre1, padre2 = Level.padre2;
		Assert.Equal("recetaIn", Sprites("receta")[0]);
		Assert.Equal("menuIn0", Level.menu.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(new[] { 6, 6 }, new[] { padre1.childCount, padre2.childCount });
		// Six items 8 units apart span 48 units, which is the gap between the two parents.
		Assert.Equal(48, padre1.position.x - padre2.position.x, 3);
		Assert.Equal(8, padre1.GetChild(1).position.x - padre1.GetChild(0).position.x, 3);
		float x = padre1.position.x;
		Run("wait 1");
		Assert.Equal(x + 8, padre1.position.x, 2);
		Run("wait 4");
		Assert.Equal("recetaOculta", Sprites("receta")[0]);
		Run("wait 10");
		// After 15 s in all, padre1 is 48 behind padre2 instead of 48 ahead, still holds six
		// children, and 12 item clones remain active.
		Assert.Equal(padre2.position.x - 48, padre1.position.x, 2);
		Assert.Equal(6, padre1.childCount);
		Assert.Equal(12, Engine.Active().FindAll(o => o.name == "comida(Clone)").Count);
	}

	[Fact]
	public void PickingRightAndWrongItems() {
		Save("sounds.xml", "<sounds>On</sounds>");
		StartLevel("scene01");
		GameObject item = Right("tomate");
		Assert.False(item.activeSelf);
		// With the default Es language, picking tomate hides the clicked item, shows the first
		// recipe ingredient and moves the counter to 1. The wrong pick that follows moves the
		// error counter and sets one of two rabbit states.
		Assert.True(Level.ingredientes[0].gameObject.activeSelf);
		Assert.Equal("contador1", Sprites("contadorIng")[0]);
		Assert.True(Find("bien(Clone)").GetComponent<AudioSource>().isPlaying);
		item = Wrong();
		Assert.False(item.activeSelf);
		Assert.Equal("errores1", Sprites("errores")[0]);
		Assert.Contains(Level.conejo.state, new[] { "No", "Confundido1" });
		Assert.True(Find("mal(Clone)").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void WinningShowsThreeStarsAndUnlocksTheNextLevel() {
		Save("level.xml", "<levels><level1>0</level1></levels>");
		StartLevel("scene01");
		Win();
		Assert.Equal(0f, Level.bandaTransporte.speed);
		Assert.Null(Find("padre1"));
		Assert.Equal("menuEs3", Sprites("gameMenu")[0]);
		// Three stars are written for level1, and level2 is added at 0.
		Assert.Equal("<levels><level1>3</level1><level2>0</level2></levels>", Saved("level.xml"));
		Run("click next");
		Assert.Equal("scene02", Application.loadedLevelName);
	}

	[Fact]
	public void FifthMistakeEndsTheGame() {
		StartLevel("scene01");
		Lose();
		Assert.Equal(0f, Level.bandaTransporte.speed);
		Assert.Equal("errores5", Level.ContNoIngSpriteTarget.sprite.name);
		Assert.NotNull(Find("gameMenu"));
		// On a loss there is no next button, and reload and levels sit at x = 3 and x = -3.5.
		Assert.Null(Find("next"));
		Assert.Equal(3f, Find("reload").transform.position.x);
		Assert.Equal(-3.5f, Find("levels").transform.position.x);
	}

	[Fact]
	public void ReloadRestartsTheLevelAndEscapeLeavesIt() {
		StartLevel("scene02");
		Lose();
		Run("click reload");
		Assert.Equal("scene02", Application.loadedLevelName);
		Assert.Equal("errores0", Sprites("errores")[0]);
		Run("key escape");
		Assert.Equal("levels", Application.loadedLevelName);
	}

	[Fact]
	public void RabbitAnswersAClick() {
		StartLevel("scene01");
		Run("click conejo");
		Assert.Contains(Level.conejo.state, new[] { "Confundido", "Bravo" });
	}

	[Fact]
	public void ButtonPlaysItsSound() {
		Start("menu");
		Run("wait 0.02");
		AudioSource click = Find("options").GetComponent<PlaySound>().sound;
		Assert.False(click.isPlaying);
		Run("click options");
		Assert.True(click.isPlaying);
	}

	[Fact]
	public void SpawnedSoundGoesAfterOneSecond() {
		Save("sounds.xml", "<sounds>On</sounds>");
		StartLevel("scene01");
		Wrong();
		// The wait of 0.96 s and then 0.04 s makes exactly 1 s. Engine.Frame compares with 1e-4 of
		// slack, so the clone goes on that frame even though the float deltas add up to just under
		// 1.
		Run("wait 0.96");
		Assert.NotNull(Find("mal(Clone)"));
		Run("wait 0.04");
		Assert.Null(Find("mal(Clone)"));
	}
}
