/*
 * Checks scenery that moves without input or follows the car: the game camera, the sound toggle,
 * the showroom wheels and orbiting camera, and decor rotations after a fixed number of frames.
 */
using UnityEngine;
using Xunit;

public class SceneryTests : Play
{
	[Fact]
	public void CameraFollowsTheCarAndTheSoundButtonToggles ()
	{
		// The static sound flag is set before the scene starts, so the first drawn button is
		// SoundOff.
		MyGameHelper.sounState = false;
		Run ("game", "pref CurrentLevel 1", "pref GameTime1 90", "frame", "place Car 10 0 -5", "frame");
		Vector3 camera = GameObject.Find ("Camera").transform.position;
		Assert.Equal (10, camera.x, 2);
		// The camera trails the car by 6.57 on z: a car at z -5 puts it at -11.57.
		Assert.Equal (-5 - 6.57f, camera.z, 2);
		Assert.True (Drew ("on SoundOff"));
		// Each click at (750, 40) toggles the sound. On sets GameSound volume to 8 and enables
		// CrashSound; off sets the volume to 0 and disables CrashSound.
		Then ("click 750 40", "frame", "frame");
		Assert.Equal (8, Get<AudioSource> ("GameSound").volume);
		Assert.True (Get<AudioSource> ("CrashSound").enabled);
		Assert.True (Drew ("on SoundOn"));
		Then ("click 750 40", "frame", "frame");
		Assert.Equal (0, Get<AudioSource> ("GameSound").volume);
		Assert.False (Get<AudioSource> ("CrashSound").enabled);
		Assert.True (Drew ("on SoundOff"));
	}

	[Fact]
	public void ShowroomSpawnsTheCarCirclesItAndSteersTheTurningCar ()
	{
		Run ("showroom", "frame 10");
		GameObject car = GameObject.Find ("Car");
		Assert.Equal (GameObject.Find ("StartPosition").transform.position, car.transform.position);
		Assert.Equal ("Untagged", car.tag);
		Vector3 front = GameObject.Find ("wheel_front_left").transform.localRotation.eulerAngles;
		Assert.Equal (56, front.x, 1);
		Assert.InRange (front.y, 1, 26);
		Assert.Equal (0, GameObject.Find ("wheel_back_right").transform.localRotation.eulerAngles.y, 2);
		Then ("frame 20");
		Transform camera = GameObject.Find ("Camera").transform;
		Assert.Equal (40, camera.eulerAngles.y, 1);
		Assert.InRange (camera.position.y, 1.5f, 3.35f);
	}

	[Fact]
	public void DecorTurnsAndTakesItsColour ()
	{
		Run ("showroom", "frame 10");
		Assert.Equal (30, GameObject.Find ("Dondurme").transform.eulerAngles.y, 2);
		// Precision 1 rounds both sides to one decimal, so about 6.7 is expected.
		Assert.Equal (20 / 3f, GameObject.Find ("Rotate").transform.eulerAngles.y, 1);
		Assert.Equal (new Color (1, 0, 0), Get<Renderer> ("CarColor").materials [0].color);
		// A second Run switches to the game scene, where the barrier is expected at 67.5 on x
		// after 30 frames.
		Run ("game", "frame 30");
		Assert.Equal (67.5f, GameObject.Find ("Barriar").transform.eulerAngles.x, 1);
	}
}
