/*
 * Checks both level pickers against PlayerPrefs: the clickable button pages and the touch grid of
 * the levelselect scene. Progress is kept in keys such as GameN, GameTimeN and CurrentLevel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void LevelPagesStartOpenedLevelsAndSwitch ()
	{
		Run ("levels", "pref 3d 2", "frame");
		Assert.True (Drew ("button \"1\" on Open"));
		Assert.True (Drew ("button \"3\" on Star2"));
		Assert.DoesNotContain ("LoadLevel", Then ("click 130 120", "frame"));
		Assert.Contains ("event LoadLevel 4", Then ("click 200 120", "frame"));
		Assert.Equal ("game", Application.loadedLevelName);
		// Clicking (720, 50) switches page and removes the Levels object. Level 41 then shows
		// open, and loading it is expected to give scene 42, one above the level number, as level
		// 1 gives scene 2 further down.
		Run ("levels", "pref 41d 4", "frame", "click 720 50", "frame", "frame");
		Assert.Null (GameObject.Find ("Levels"));
		Assert.True (Drew ("button \"41\" on Open"));
		Assert.Contains ("event LoadLevel 42", Then ("click 60 120", "frame"));
	}

	[Fact]
	public void LevelSelectSeedsOpensLevelOneAndSwitchesPages ()
	{
		Run ("levelselect", "frame");
		Assert.True (Drew ("texture Open (160, 160, 80, 80)"));
		Assert.True (Drew ("label \"1\" (160, 160, 80, 80)"));
		Assert.True (Drew ("label \"18\" (560, 320, 80, 80)"));
		// Cells are 80 wide, with label 1 at (160, 160) and label 18 at (560, 320). That is six
		// columns by three rows, so 18 levels to a page. Only level 1 is open, which leaves 17
		// locked.
		Assert.Equal (17, Host.Drawn.Count (d => d.StartsWith ("texture Locked")));
		Assert.Equal (4, Pref ("Game1"));
		Assert.Equal (90, Pref ("GameTime1"));
		Assert.Equal (96, Pref ("GameTime3"));
		// Each click at (750, 240) advances a page by 18 levels: 1, then 19, then 37.
		Then ("click 750 240", "frame", "frame");
		Assert.True (Drew ("label \"19\" (160, 160, 80, 80)"));
		Assert.Equal (110, Pref ("GameTime19"));
		Then ("click 750 240", "frame", "frame");
		Assert.True (Drew ("label \"37\" (160, 160, 80, 80)"));
		Then ("click 750 240", "frame", "click 40 240", "frame", "frame");
		Assert.True (Drew ("label \"37\" (160, 160, 80, 80)"));
		Then ("click 750 240", "frame", "frame");
		string printed = Then ("touch 1 200 280", "frame", "release 1", "frame");
		Assert.Contains ("event LoadLevel 2", printed);
		Assert.Equal (1, Pref ("CurrentLevel"));
	}

	[Fact]
	public void LevelSelectKeepsSavesOnLaterVisitsAndIgnoresLockedLevels ()
	{
		Run ("levelselect", "frame", "pref Game1 3", "pref Game2 4", "pref GameTime1 70");
		// Loading again after the prefs are written checks that a later visit keeps Game1 3 and
		// GameTime1 70 instead of seeding them anew.
		Runner.Load ("1");
		Then ("frame");
		Assert.True (Drew ("texture Star3 (160, 160, 80, 80)"));
		Assert.True (Drew ("texture Open (240, 160, 80, 80)"));
		Assert.Equal (3, Pref ("Game1"));
		Assert.Equal (70, Pref ("GameTime1"));
		// The touch at x 360 falls on level 3, which has no saved state, so nothing loads. The
		// touch at x 280 falls on level 2, opened by Game2 4, and loads scene 3.
		Assert.DoesNotContain ("LoadLevel", Then ("touch 1 360 280", "frame", "release 1", "frame"));
		Assert.Contains ("event LoadLevel 3", Then ("touch 1 280 280", "frame", "release 1", "frame"));
	}
}
