/*
 * Drives both car shops and checks prices, purchases stored under carN, Cash, and the car the game
 * scene then spawns. The OnGUI showroom is driven by clicks and the uGUI car menu by UIControl
 * messages. Static selections are reset first because statics carry over from one test to the
 * next.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play
{
	[Fact]
	public void ShowroomBrowsesBuysAndHandsTheCarToTheGame ()
	{
		NewMenu.selectedCar = UIControl.carNumber = 0;
		// Two clicks at (700, 240) step to car 2, priced 2000. Buying it at (400, 60) from 5000
		// leaves 3000.
		string printed = Run ("showroom", "pref Cash 5000", "frame", "click 700 240", "frame", "click 700 240", "frame", "frame");
		Assert.Contains ("button \"2000\" on Price", printed);
		Then ("click 400 60", "frame", "frame");
		Assert.Equal (1, Pref ("car2"));
		Assert.True (Drew ("label \"3000\""));
		Assert.True (Drew ("on Owned"));
		// Start at (400, 440) loads the level select, and touching level 1 opens the game with car
		// 2's colour.
		Assert.Contains ("event LoadLevel 1", Then ("click 400 440", "frame"));
		Then ("touch 1 200 280", "frame", "release 1", "frame", "frame");
		Assert.Equal ("game", Application.loadedLevelName);
		Assert.Equal (Get<MyGameHelper> ("MyGameHelper").carList [2].GetComponent<CarColor> ().carColor, Get<CarColor> ("Car").carColor);
	}

	[Fact]
	public void ShowroomBuysOnlyWhatCashCoversStartsOnlyOwnedCarsAndWraps ()
	{
		NewMenu.selectedCar = 0;
		// Car 1 costs 1000, so 999 buys nothing and Start is refused for the unowned car. With
		// exactly 1000 below, the buy goes through and leaves 0.
		Run ("showroom", "pref Cash 999", "frame", "click 700 240", "frame", "click 400 60", "frame");
		Assert.Equal (0, Pref ("car1"));
		Assert.Equal (999, Pref ("Cash"));
		Assert.DoesNotContain ("LoadLevel", Then ("click 400 440", "frame"));
		// Two previous clicks from car 1 go to car 0 and then wrap to the last car, priced 4000. A
		// next click wraps back to the owned car 0.
		Then ("click 50 240", "frame", "click 50 240", "frame", "frame");
		Assert.True (Drew ("button \"4000\" on Price"));
		Then ("click 700 240", "frame", "frame");
		Assert.True (Drew ("on Owned"));
		Run ("showroom", "pref Cash 1000", "frame", "click 700 240", "frame", "click 400 60", "frame");
		Assert.Equal (1, Pref ("car1"));
		Assert.Equal (0, Pref ("Cash"));
	}

	[Fact]
	public void CarMenuBrowsesBuysPausesAndStarts ()
	{
		// With 1500 Cash, car 1 at 1000 is affordable but not yet owned, so neither OpenLevel nor
		// StartGame may load.
		Run ("cars", "pref Cash 1500", "frame", "send UIControl NextCar", "frame");
		Assert.Equal ("1000", Get<Text> ("CarPriceText").text);
		Assert.NotNull (GameObject.Find ("UICar2"));
		Assert.Null (GameObject.Find ("UICar1"));
		Assert.NotNull (GameObject.Find ("p1"));
		Assert.DoesNotContain ("LoadLevel", Then ("send UIControl OpenLevel", "send UIControl StartGame", "frame"));
		Then ("send UIControl BuyCar", "frame");
		Assert.Equal (1, Pref ("car1"));
		Assert.Equal ("500", Get<Text> ("UIMoney").text);
		Assert.NotNull (GameObject.Find ("p2"));
		// GamePause toggles the time scale between 0 and 1 and shows Pause in the money text while
		// paused.
		Then ("send UIControl GamePause");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("Pause", Get<Text> ("UIMoney").text);
		Then ("send UIControl GamePause");
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("event LoadLevel 1", Then ("send UIControl OpenLevel", "frame"));
		// A fresh Run starts on the owned default car, so StartGame loads.
		Assert.Contains ("event LoadLevel Level", Run ("cars", "frame", "send UIControl StartGame", "frame"));
		Assert.Equal ("levelselect", Application.loadedLevelName);
	}

	[Fact]
	public void CarMenuBuysOnlyLockedCarsThatCashCoversAndWraps ()
	{
		// Car 0 is already owned, so BuyCar changes nothing. Previous wraps to car 5 at 4000,
		// which 3999 cannot cover. Two Next messages then wrap through car 0 to car 1 at 1000.
		Run ("cars", "pref Cash 3999", "frame", "send UIControl BuyCar", "send UIControl PreviousCar", "frame");
		Assert.Equal (3999, Pref ("Cash"));
		Assert.Equal ("4000", Get<Text> ("CarPriceText").text);
		Assert.NotNull (GameObject.Find ("UICar5"));
		Then ("send UIControl BuyCar", "send UIControl NextCar", "send UIControl NextCar", "frame");
		Assert.Equal (0, Pref ("car4"));
		Assert.Equal ("1000", Get<Text> ("CarPriceText").text);
	}

	[Fact]
	public void CarStatesAreReadIntoTheList ()
	{
		Run ("cars", "pref State3 1");
		// The pref is written after the scene has started, so the scene is loaded again for the
		// car list to read it.
		Runner.Load ("cars");
		Then ("frame");
		Assert.Equal (1, Get<MyCar> ("MyCar1").state);
		Assert.Equal (0, Get<MyCar> ("MyCar2").state);
		Assert.Equal (1, Get<MyCar> ("MyCar3").state);
		Assert.True (Drew ("label \"1\" (10, 60, 30, 30)"));
	}
}
