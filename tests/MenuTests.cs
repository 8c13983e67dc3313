/*
 * Runs the menu and mode scenes and reads the printed event lines. They show which store page,
 * quit, ad and level load each click or Escape press produces. The checks also cover the level
 * times the menu seeds into PlayerPrefs and the single loading screen that survives into the game.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuRatesQuitsStartsAndSeedsLevelTimes ()
	{
		string printed = Run ("menu", "frame", "click 600 250", "frame", "key Escape", "frame");
		Assert.Contains ("event OpenURL market://details?id=com.examplestudio.newcarparking", printed);
		Assert.Contains ("event Quit", printed);
		// Level times are seeded under the bare level number as the key.
		Assert.Equal (95, Pref ("13"));
		Assert.Equal (80, Pref ("62"));
		Assert.Equal (80, Pref ("100"));
		Assert.Contains ("event LoadLevel 1", Then ("click 600 190", "frame"));
		Assert.Equal ("levelselect", Application.loadedLevelName);
	}

	[Fact]
	public void ReklamButtonsOpenTheirPages ()
	{
		string printed = Run ("menu", "frame", "click 50 430", "frame", "click 140 430", "frame", "click 230 430", "frame");
		Assert.Contains ("OpenURL market://details?id=com.exampleperson.carparking", printed);
		Assert.Contains ("OpenURL market://details?id=com.examplestudio.carparking", printed);
		Assert.Contains ("OpenURL http://games.example/reklam2.html", printed);
	}

	[Fact]
	public void BackKeyShowsTheLoadedAdElseQuits ()
	{
		// The menu itself quits on Escape too, so the plug-in's own quit is the second one.
		string first = Run ("menu", "frame", "key Escape", "frame");
		Assert.Equal (1, Count (first, "ad shown: StartApp"));
		Assert.Equal (1, Count (first, "event Quit"));
		string second = Then ("key Escape", "frame");
		// Then returns only the output of its own commands, so these counts cover the second
		// Escape press alone.
		Assert.Equal (0, Count (second, "ad shown"));
		Assert.Equal (2, Count (second, "event Quit"));
	}

	[Fact]
	public void LoadingScreenShowsDuringALoadAndOnlyOneCopyLives ()
	{
		// The click at (450, 290) starts a load, and the loading overlay is expected in that
		// frame's output.
		string printed = Run ("mode", "frame", "click 450 290", "frame");
		Assert.Contains ("overlay Loading", printed);
		GameObject first = GameObject.Find ("LoadingScreen");
		Then ("frame");
		Assert.False (Drew ("overlay"));
		Then ("touch 1 200 280", "frame", "release 1", "frame", "frame");
		Assert.Equal ("game", Application.loadedLevelName);
		Assert.Single (Host.Scene, g => g.name == "LoadingScreen");
		// Assert.Same checks identity, so a new LoadingScreen built by the game scene would fail
		// here even though Assert.Single passed.
		Assert.Same (first, GameObject.Find ("LoadingScreen"));
		Assert.False (first.GetComponent<GUITexture> ().enabled);
	}

	[Theory]
	[InlineData (290, "Oyun")]
	[InlineData (150, "Game")]
	[InlineData (430, "Oyun2s")]
	public void LevelMenuButtonsStoreTheGameType (int y, string gameType)
	{
		Assert.Contains ("event LoadLevel 1", Run ("mode", "frame", "click 450 " + y, "frame"));
		// The game type is a string, so it is read directly; Pref only reads ints.
		Assert.Equal (gameType, PlayerPrefs.GetString ("GameType"));
	}
}
