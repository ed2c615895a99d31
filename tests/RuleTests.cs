/*
 * Checks game rules through the inherited helpers: each test seeds saved XML where needed, starts
 * a scene, drives it by direct calls or scripted commands, then asserts on sprites, list position,
 * components or the saved file. Every seeding Save comes before the scene starts.
 */
using UnityEngine;
using Xunit;

// The rules the jobs rest on
public class RuleTests : Player {

	/// <summary>
	/// No mistakes earn three stars, one earns two and four earn one; a win also adds level2 at
	/// zero, and a stored 3 stays 3 after a worse run.
	/// </summary>
	[Theory]
	[InlineData("<level1>0</level1>", 1, "menuEs2", "<level1>2</level1><level2>0</level2>")]
	[InlineData("<level1>0</level1>", 4, "menuEs1", "<level1>1</level1><level2>0</level2>")]
	[InlineData("<level1>3</level1><level2>0</level2>", 1, "menuEs2", "<level1>3</level1><level2>0</level2>")]
	[InlineData("<level1>1</level1><level2>0</level2>", 0, "menuEs3", "<level1>3</level1><level2>0</level2>")]
	public void StarsFollowTheMistakesAndAreNeverLowered(string saved, int mistakes, string menu, string kept) {
		Save("level.xml", "<levels>" + saved + "</levels>");
		StartLevel("scene01");
		for (int i = 0; i < mistakes; i++)
			Wrong();
		Win();
		Assert.Equal(menu, Sprites("gameMenu")[0]);
		Assert.Equal("<levels>" + kept + "</levels>", Saved("level.xml"));
	}

	[Fact]
	public void PlayIsAimedNoFurtherThanTheLastScene() {
		// Levels one to three hold three stars and level4 holds zero, yet play must load scene03.
		Save("level.xml", "<levels><level1>3</level1><level2>3</level2><level3>3</level3><level4>0</level4></levels>");
		Start("menu");
		Assert.Equal("scene03", Find("play").GetComponent<LoadLevel>().levelName);
	}

	[Fact]
	public void ShortSwipesDoNothingAndTheListStaysInItsBounds() {
		Start("levels");
		Transform list = Find("levelList").transform;
		// A 120-unit swipe and a 200-unit swipe the other way both leave the list at 0; two
		// 200-unit swipes end at 52.
		Run("swipe background 200 80");
		Assert.Equal(0f, list.position.y);
		Run("swipe background 200 400");
		Assert.Equal(0f, list.position.y);
		Run("swipe background 400 200");
		Run("swipe background 400 200");
		Assert.Equal(52f, list.position.y);
	}

	[Fact]
	public void SoundsOffSilencesButtonsAndItems() {
		Save("sounds.xml", "<sounds>Off</sounds>");
		Start("menu");
		// The short waits let the scene run before the click and before the wrong answer.
		Run("wait 0.02");
		AudioSource click = Find("play").GetComponent<PlaySound>().sound;
		Run("click play");
		Assert.False(click.isPlaying);
		Run("wait 0.02");
		Wrong();
		// With sounds off, a wrong answer must leave no mal(Clone) object.
		Assert.Null(Find("mal(Clone)"));
	}

	[Fact]
	public void OptionsWithoutALanguageFileAreSpanish() {
		// No language file is saved, so each label should show its Es sprite.
		Start("options");
		Assert.Equal(new[] { "volverEs", "confIdiomaLEs", "confIdiomaBEs", "confMusicaEs", "confSonidoEs" },
			Sprites("back", "languageLabel", "language", "musicLabel", "soundsLabel"));
	}
}
