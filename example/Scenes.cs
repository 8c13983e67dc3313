/*
 * The scenes, built in code as the engine would load them: the objects the scripts Find, with their
 * components and Inspector values. Textures are blank and named for what they show.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Keys are the scene names Runner.Load builds by; game and drive share Game and differ only in
	/// the cars' controls.
	/// </summary>
	public static readonly Dictionary<string, Action> Build = new Dictionary<string, Action> {
		{ "menu", Menu }, { "mode", Mode }, { "showroom", Showroom }, { "cars", Cars },
		{ "levels", Levels }, { "levelselect", LevelSelect }, { "game", () => Game (false) }, { "drive", () => Game (true) }
	};

	/// <summary>
	/// Every helper below makes its objects here, at the origin unless given a position.
	/// </summary>
	static GameObject Obj (string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, z);
		return go;
	}

	static T Add<T> (string name) where T : Component, new()
	{
		return Obj (name).AddComponent<T> ();
	}

	static Texture2D Tex (string name)
	{
		// The picture is blank; only its name shows up in the reports of what was drawn.
		return new Texture2D (64, 64) { name = name };
	}

	static GUIStyle Style (GUIStyle style, string background)
	{
		// The style is changed in place and handed back, so the script's own style gets the
		// background.
		style.normal.background = Tex (background);
		return style;
	}

	static void Loading ()
	{
		// Menu, Mode and Game each end with this same loading screen.
		Add<LoadingScreen> ("LoadingScreen").texture = Tex ("Loading");
	}

	static void Menu ()
	{
		Menu menu = Add<Menu> ("Menu");
		menu.startWidth = menu.rateWidth = menu.quitWidth = 200;
		menu.startHeight = menu.rateHeight = menu.quitHeight = 60;
		Style (menu.gsButton, "Button");
		Reklam reklam = Add<Reklam> ("Reklam");
		reklam.ad1Texture = Tex ("Ad1");
		reklam.ad2Texture = Tex ("Ad2");
		reklam.ad3Texture = Tex ("Ad3");
		Add<StartAppBackPlugin> ("StartAppBackPlugin");
		Loading ();
	}

	static void Mode ()
	{
		Add<_LevelMenu> ("_LevelMenu");
		Loading ();
	}

	static void Showroom ()
	{
		NewMenu menu = Add<NewMenu> ("NewMenu");
		menu.car1 = Obj ("Car1");
		menu.car2 = Obj ("Car2");
		menu.car3 = Obj ("Car3");
		menu.car4 = Obj ("Car4");
		menu.car5 = Obj ("Car5");
		// Only the first showroom car gets the steering-angle script.
		menu.car1.AddComponent<MenuCarSteerAngle> ();
		menu.buyButtonWidth = menu.sWidth = 200;
		menu.buyButtonHeight = menu.sHeight = 80;
		menu.udWidth = menu.udHeight = menu.udoWidth = menu.udoHeight = 80;
		menu.lrWidth = 150;
		menu.lrHeight = 60;
		menu.buyButtonOpen = Tex ("Owned");
		menu.buyButtonClose = Tex ("Price");
		Style (menu.gsU, "ArrowLeft");
		Style (menu.gsD, "ArrowRight");
		Style (menu.gsS, "Button");
		foreach (string wheel in new[] { "wheel_front_left", "wheel_front_right", "wheel_back_left", "wheel_back_right" })
			Obj (wheel);
		Obj ("StartPosition", -19.2f, 0, 1.4f);
		// ShowCar is kept out of the scene as a prefab, so finding objects by name does not see
		// it; it is tagged Player before CurrenrCar holds it.
		GameObject showCar = Host.Prefab (Obj ("ShowCar"));
		showCar.tag = "Player";
		Add<CurrenrCar> ("CurrenrCar").cars = showCar;
		Obj ("Camera", -19.2f, 1, -6).AddComponent<CarCameraFollowRotating> ();
		// k = 3 turns the object 3 degrees about world up each frame, 90 degrees a second at the
		// host's 30 frames.
		Add<Dondurme> ("Dondurme").k = 3;
		Add<Rotate> ("Rotate");
		GameObject paint = Obj ("CarColor");
		paint.AddComponent<Renderer> ();
		paint.AddComponent<CarColor> ().carColor = new Color (1, 0, 0);
	}

	static void Cars ()
	{
		UIControl ui = Add<UIControl> ("UIControl");
		ui.carList = new GameObject[5];
		for (int i = 0; i < 5; i++)
			ui.carList [i] = Obj ("UICar" + (i + 1));
		ui.p1 = Obj ("p1");
		ui.p2 = Obj ("p2");
		ui.CarPriceText = Obj ("CarPriceText");
		ui.CarPriceText.AddComponent<Text> ();
		ui.UIMoney = Obj ("UIMoney");
		ui.UIMoney.AddComponent<Text> ();
		ui.textFont = new Font { name = "Pricedown" };
		MyGameControl control = Add<MyGameControl> ("MyGameControl");
		for (int i = 0; i < 5; i++) {
			MyCar car = Add<MyCar> ("MyCar" + (i + 1));
			// Prices run 0, 1000, 2000, 3000 and 4000, so the first car costs nothing.
			car.price = 1000 * i;
			control.carList.Add (car);
		}
	}

	/// <summary>
	/// dynamic lets one helper fill Levels and Levels2 by field name; a field the script lacks
	/// fails at run time, when the scene is built, not at compile time.
	/// </summary>
	static void LevelPage (dynamic page)
	{
		page.texReklam = Tex ("MoreGames");
		page.texture1Star = Tex ("Star1");
		page.texture2Star = Tex ("Star2");
		page.texture3Star = Tex ("Star3");
		page.textureLocked = Tex ("Locked");
		page.textureOpen = Tex ("Open");
		page.textureHome = Tex ("Home");
	}

	static void Levels ()
	{
		LevelControl control = Add<LevelControl> ("LevelControl");
		control.textLvl1 = Tex ("Page1");
		control.textLvl2 = Tex ("Page2");
		control.level1 = Obj ("Levels");
		LevelPage (control.level1.AddComponent<Levels> ());
		control.level2 = Obj ("Levels2");
		LevelPage (control.level2.AddComponent<Levels2> ());
		// Only the first page runs at first: the host skips Start, Update and OnGUI on inactive
		// objects.
		control.level2.SetActive (false);
	}

	static void LevelSelect ()
	{
		_LevelControl control = Add<_LevelControl> ("_LevelControl");
		control.udWidth = control.udHeight = 60;
		Style (control.leftStyle, "ArrowLeft");
		Style (control.rightStyle, "ArrowRight");
		GameObject banner = Obj ("Banner");
		GameObject[] pages = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			pages [i] = Obj ("Page" + (i + 1));
			_LevelSystem levels = pages [i].AddComponent<_LevelSystem> ();
			// The three pages start at levels 0, 18 and 36 and share one banner.
			levels.startLevel = 18 * i;
			levels.banner = banner;
			levels.gameBackGroundTexture = Tex ("LevelBackground");
			levels._Close = Tex ("Locked");
			levels._Open = Tex ("Open");
			levels._Star1 = Tex ("Star1");
			levels._Star2 = Tex ("Star2");
			levels._Star3 = Tex ("Star3");
		}
		control.level1 = pages [0];
		control.level2 = pages [1];
		control.level3 = pages [2];
	}

	// drive: the car carries the older CarControl in place of MyCarControl, MyGUIControl and MyCarCollision.
	static void Game (bool drive)
	{
		MyGameHelper helper = Add<MyGameHelper> ("MyGameHelper");
		for (int i = 0; i < 5; i++) {
			// Each car is a prefab, kept out of the scene; colours run from (0, 0, 1) for Car1 to
			// (0.8, 0, 1) for Car5.
			GameObject car = Host.Prefab (Obj ("Car" + (i + 1)));
			car.tag = "Player";
			car.AddComponent<Rigidbody> ();
			car.AddComponent<Renderer> ();
			car.AddComponent<CarColor> ().carColor = new Color (0.2f * i, 0, 1);
			// drive hands the pedal pictures to CarControl on each car; otherwise the car gets
			// MyCarCollision and the pedals go to the scene's MyGUIControl.
			if (drive)
				Pedals (car.AddComponent<CarControl> ());
			else
				car.AddComponent<MyCarCollision> ();
			helper.carList.Add (car);
		}
		Obj ("StartPosition", 0, 0, -5);
		Obj ("Park", 0, 0, 20);
		// Both sets of wheel names get an object each; only these four carry a WheelCollider.
		foreach (string wheel in new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" })
			Obj (wheel).AddComponent<WheelCollider> ();
		foreach (string wheel in new[] { "Left_Front", "Right_Front", "Left_Rear", "Right_Rear" })
			Obj (wheel);
		Add<AudioSource> ("GameSound");
		Add<AudioSource> ("CrashSound");
		Add<Light> ("Lamb1");
		Add<Light> ("Lamb2");
		Obj ("CameraFollow", 0, 1, 3);
		if (!drive) {
			// The object is named CarControl but carries MyCarControl; drive has none, since each
			// car carries its own CarControl.
			Add<MyCarControl> ("CarControl");
			Pedals (Add<MyGUIControl> ("MyGUIControl"));
		}
		// The steering wheel is there in both modes.
		Add<SteeringWheelControl> ("SteeringWheelControl").wheelTexture = Tex ("SteeringWheel");
		GameControl control = Add<GameControl> ("GameControl");
		control.textureTime = Tex ("Time");
		control.textureStar1 = Tex ("Star1");
		control.textureStar2 = Tex ("Star2");
		control.textureStar3 = Tex ("Star3");
		control.textureHome = Tex ("Home");
		control.textureLevels = Tex ("Levels");
		control.textureNext = Tex ("Next");
		control.textureRestart = Tex ("Restart");
		control.egBackgroundTexture = Tex ("EndPanel");
		control.fontPricedown = new Font { name = "Pricedown" };
		CarCameraFollow follow = Obj ("Camera", 0, 3, -7).AddComponent<CarCameraFollow> ();
		follow.textureKamera = Tex ("Camera");
		follow.textureSoundOn = Tex ("SoundOn");
		follow.textureSoundOff = Tex ("SoundOff");
		Obj ("Barriar", 0, 0, 10).AddComponent<EngelControl> ();
		Loading ();
	}

	/// <summary>
	/// dynamic, as in LevelPage: CarControl and MyGUIControl take the same six pedal fields by
	/// name.
	/// </summary>
	static void Pedals (dynamic pedals)
	{
		pedals.pGasTexture = Tex ("GasPressed");
		pedals.pGasTextureO = Tex ("Gas");
		pedals.pBrakeTexture = Tex ("BrakePressed");
		pedals.pBrakeTextureO = Tex ("Brake");
		pedals.vDTexture = Tex ("Drive");
		pedals.vRTexture = Tex ("Reverse");
	}
}
