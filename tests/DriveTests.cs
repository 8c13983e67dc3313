/*
 * Drives the car with touch commands and checks what the car controllers leave on the wheel
 * colliders, brake lights and pedal textures. Each test starts a scene with Run and feeds it more
 * commands with Then. It reads state back through Get, which finds an active object by name, and
 * through Drew, which matches any line in Host.Drawn by substring.
 */
using UnityEngine;
using Xunit;

public class DriveTests : Play
{
	/// <summary>
	/// Get chains GameObject.Find into GetComponent, so a wheel missing from the scene throws a
	/// NullReferenceException here rather than failing an assertion.
	/// </summary>
	static WheelCollider Wheel (string name)
	{
		return Get<WheelCollider> (name);
	}

	[Fact]
	public void TheChosenCarSpawnsAtTheStart ()
	{
		// The static is set before the scene starts, so the spawned car is expected to carry
		// carList [3]'s colour, compared two lines below.
		UIControl.carNumber = 3;
		Run ("game", "frame");
		GameObject car = GameObject.Find ("Car");
		Assert.Same (MyGameHelper.Car, car);
		Assert.Equal (GameObject.Find ("StartPosition").transform.position, car.transform.position);
		Assert.Equal ("Untagged", car.tag);
		Assert.Equal (Get<MyGameHelper> ("MyGameHelper").carList [3].GetComponent<CarColor> ().carColor, car.GetComponent<CarColor> ().carColor);
	}

	[Fact]
	public void TouchesOnWheelAndPedalsDriveTheCar ()
	{
		Run ("game", "pref CurrentLevel 1", "pref GameTime1 90", "frame");
		// Before any touch the rear wheels are expected to hold a brake torque of 35.
		Assert.Equal (35, Wheel ("WheelRL").brakeTorque);
		Assert.True (Drew ("texture Gas (720, 300, 70, 170)"));
		// Touch 1 drags from (150, 85) to (85, 150) while touch 2 holds the gas at (750, 50). The
		// drawn wheel is expected at -90 and both front wheels at -7.5, a twelfth of that.
		Then ("touch 1 150 85", "frame", "touch 1 85 150", "touch 2 750 50", "frame 2");
		foreach (string w in new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" })
			Assert.Equal (20, Wheel (w).motorTorque);
		Assert.Equal (-7.5f, Wheel ("WheelFL").steerAngle, 3);
		Assert.Equal (-7.5f, Wheel ("WheelFR").steerAngle, 3);
		Assert.True (Drew ("texture GasPressed"));
		Assert.True (Drew ("texture SteeringWheel (10, 320, 150, 150) turned -90"));
		Then ("touch 1 150 85", "frame", "touch 1 85 20", "frame 2");
		Assert.Equal (7.5f, Wheel ("WheelFL").steerAngle, 3);
		// Letting go of the wheel should centre the steering to 0, while the gas still held keeps
		// the motor torque at 20.
		Then ("release 1", "frame 2");
		Assert.Equal (0, Wheel ("WheelFL").steerAngle);
		Assert.Equal (20, Wheel ("WheelFL").motorTorque);
		// Touch 3 at (650, 50) is the brake. It is expected to set brake torque to 100 and cut the
		// motor to 0.
		Then ("release 2", "touch 3 650 50", "frame");
		Assert.Equal (100, Wheel ("WheelRL").brakeTorque);
		Assert.Equal (0, Wheel ("WheelRL").motorTorque);
		Assert.True (Drew ("texture BrakePressed"));
		Then ("release 3", "frame", "touch 4 750 250", "frame");
		Assert.True (Drew ("texture Reverse (725, 140, 65, 140)"));
	}

	[Fact]
	public void DirectionFlipsOnANewTouchOnlyAndEndedRoundsIgnoreTouches ()
	{
		// Touch 1 holds the direction button at (750, 250) for four frames yet flips it only once,
		// so the gas afterwards gives -20.
		Run ("game", "pref CurrentLevel 1", "pref GameTime1 90", "frame", "touch 1 750 250", "frame 4", "release 1", "frame", "touch 2 750 50", "frame 2");
		Assert.Equal (-1, Get<MyCarControl> ("CarControl").VState);
		Assert.Equal (-20, Wheel ("WheelRR").motorTorque);
		Then ("release 2", "frame", "touch 3 750 250", "frame", "release 3", "frame", "touch 2 750 50", "frame 2");
		Assert.Equal (20, Wheel ("WheelRR").motorTorque);
		// After the barrier hit, the same gas touch is expected to leave the motor at 0 with a
		// brake torque of 60.
		Then ("release 2", "frame", "hit Car Barriar", "touch 2 750 50", "frame 2");
		Assert.Equal (0, Wheel ("WheelRR").motorTorque);
		Assert.Equal (60, Wheel ("WheelRR").brakeTorque);
	}

	[Fact]
	public void OlderCarControlDrivesTheCarItRides ()
	{
		// The drive scene puts the older CarControl on the car. The same touches as in the game
		// scene must steer and power it.
		Run ("drive", "pref CurrentLevel 1", "pref GameTime1 90", "frame", "touch 1 150 85", "frame", "touch 1 85 150", "touch 2 750 50", "frame 2");
		Assert.NotNull (GameObject.Find ("Car").GetComponent<CarControl> ());
		Assert.Equal (20, Wheel ("WheelRL").motorTorque);
		Assert.Equal (-7.5f, Wheel ("WheelFR").steerAngle, 3);
		// Lamb1 stays dark while the gas is pressed, and Lamb2 lights to 8 once the brake is
		// pressed.
		Assert.Equal (0, Get<Light> ("Lamb1").intensity);
		Assert.True (Drew ("texture GasPressed"));
		Then ("release 2", "touch 3 650 50", "frame");
		Assert.Equal (100, Wheel ("WheelRL").brakeTorque);
		Assert.Equal (8, Get<Light> ("Lamb2").intensity);
		Assert.True (Drew ("texture BrakePressed"));
		Then ("release 3", "frame", "touch 4 750 250", "frame", "release 4", "frame", "touch 2 750 50", "frame");
		Assert.Equal (-20, Wheel ("WheelFL").motorTorque);
		Assert.True (Drew ("texture Reverse"));
	}
}
