/*
 * Plays rounds in the game scene and checks every way a round can end: parking, running out of
 * time, crashing and other hits. It also checks the stars, Cash and unlocks written to PlayerPrefs
 * and the ads shown across rounds. Level seeds level 1's state and time, and level 2's state,
 * before the first frame, so each round starts from those values.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Play
{
	/// <summary>
	/// nextState defaults to 0, a locked level 2. A win then expects Game2 4, the open state that
	/// the level select also seeds for level 1.
	/// </summary>
	static string Level (int state, int time, int nextState = 0)
	{
		Run ("game", "pref CurrentLevel 1", "pref Game1 " + state, "pref GameTime1 " + time, "pref Game2 " + nextState, "frame");
		return Application.loadedLevelName;
	}

	[Fact]
	public void ParkedCarAtRestWinsPaysAndUnlocksTheNextLevel ()
	{
		// The car is parked at (0, 0, 20) and left for 4.5 s. With the seeded 90 s this is
		// expected to win three stars, 300 Cash and open level 2.
		Run ("levelselect", "frame", "touch 1 200 280", "frame", "release 1", "frame", "frame", "place Car 0 0 20", "wait 4.5");
		Assert.True (Drew ("texture EndPanel"));
		Assert.True (Drew ("on Star3"));
		Assert.Equal (300, Pref ("Cash"));
		Assert.Equal (3, Pref ("Game1"));
		Assert.Equal (4, Pref ("Game2"));
		Assert.Equal (2, Pref ("CurrentLevel"));
		Assert.Contains ("event LoadLevel 3", Then ("click 300 300", "frame"));
		Assert.Equal ("game", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (90, "4.5", 3)]
	[InlineData (9, "6.5", 2)]
	[InlineData (9, "7.5", 1)]
	public void StarsCountTheTimeLeftInThirds (int time, string parkedAfter, int stars)
	{
		Level (4, time);
		Then ("wait " + parkedAfter, "place Car 0 0 20", "frame");
		Assert.True (Drew ("on Star" + stars));
		// Each star is expected to pay 100 Cash, so the three rows expect 300, 200 and 100.
		Assert.Equal (100 * stars, Pref ("Cash"));
	}

	[Theory]
	[InlineData (1, 2, 200)]
	[InlineData (3, 0, 0)]
	public void ABetterScorePaysTheDifferenceAndOnlyALockedNextLevelOpens (int state, int nextState, int pay)
	{
		// Both rows win with three stars. A saved state 1 pays (3 − 1) × 100 = 200, and a saved 3
		// pays nothing. An already open level 2 keeps its state.
		Level (state, 90, nextState);
		Then ("place Car 0 0 20", "wait 4.5");
		Assert.Equal (pay, Pref ("Cash"));
		Assert.Equal (nextState == 0 ? 4 : nextState, Pref ("Game2"));
	}

	[Fact]
	public void MovingCarDoesNotWinAndTimeRunningOutFails ()
	{
		Level (4, 5);
		// The car still moves, so parking at the spot must not win. With GameTime1 5, 4.5 s leaves
		// the round open, and 2 s more passes the limit.
		GameObject.Find ("Car").GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 2);
		Then ("place Car 0 0 20", "wait 4.5");
		Assert.False (GameControl.EndGameState);
		Then ("wait 2");
		Assert.True (Drew ("button \" Try Again \""));
		Assert.False (GameControl.IsComplete);
		Assert.Equal (0, Pref ("Cash"));
		Assert.Equal (0, Pref ("Game2"));
	}

	[Fact]
	public void CrashIntoTheBarrierFailsTheRoundWithACrash ()
	{
		Level (4, 90);
		Assert.False (Get<AudioSource> ("CrashSound").isPlaying);
		Then ("hit Car Barriar", "frame");
		Assert.True (Drew ("button \" Try Again \""));
		Assert.True (Get<AudioSource> ("CrashSound").isPlaying);
		// Try Again reloads the game scene by name rather than by index.
		Assert.Contains ("event LoadLevel game", Then ("click 300 300", "frame"));
	}

	[Fact]
	public void EnemiesAndNamedObstaclesEndTheRoundOtherHitsCutTheMotor ()
	{
		Level (4, 90);
		// Hitting Park only zeroes the motor set by the gas touch and leaves the round running.
		Then ("touch 1 750 50", "frame", "hit Car Park");
		Assert.Equal (0, Get<MyCarControl> ("CarControl").Motor);
		Assert.False (GameControl.EndGameState);
		// The GameObject constructor adds the object to the scene, so creating it is enough for it
		// to be found by name and tag.
		new GameObject ("Truck") { tag = "Enemy" };
		Then ("hit Car Truck");
		Assert.True (GameControl.EndGameState);
		// The previous round has already ended, so the scene is started again before the second
		// kind of hit.
		Level (4, 90);
		new GameObject ("StoneFence_Wall_LOD1");
		Then ("hit Car StoneFence_Wall_LOD1");
		Assert.True (GameControl.EndGameState);
		Assert.False (GameControl.IsComplete);
	}

	[Fact]
	public void EveryFourRoundsShowOneInterstitialAndOneStartAppAd ()
	{
		Level (4, 90);
		string printed = "";
		// Each pass crashes, clicks Try Again and lets the new round start. Across four passes
		// exactly one ad of each kind is expected.
		for (int round = 0; round < 4; round++)
			printed += Then ("hit Car Barriar", "frame", "click 300 300", "frame", "frame");
		Assert.Equal (1, Count (printed, "ad shown: interstitial"));
		Assert.Equal (1, Count (printed, "ad shown: StartApp"));
	}
}
