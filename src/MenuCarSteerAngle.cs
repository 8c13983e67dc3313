/*
 * Animates a menu car's wheels: all four spin 5.6 degrees per frame, and the front pair steer
 * toward the side the car is yawing, judged against a yaw sample refreshed every 0.2 seconds.
 */
using UnityEngine;

public class MenuCarSteerAngle : MonoBehaviour {
	GameObject fw1, fw2, rw1, rw2;
	float deltaTime, lastRotation, wheelAngle, wheelXAngle;
	WheelCollider frontWheel1, frontWheel2, rearWheel1, rearWheel2;
	bool state1 = true, state2 = true;

	// Use this for initialization
	void Start () {
		fw1 = GameObject.Find ("wheel_front_left");
		fw2 = GameObject.Find ("wheel_front_right");
		rw1 = GameObject.Find ("wheel_back_left");
		rw2 = GameObject.Find ("wheel_back_right");
	}
	
	// Update is called once per frame
	void Update () {
		deltaTime -= Time.deltaTime;
		wheelXAngle += 5.6f;
		
		// The yaw difference spans at most 0.2 seconds of turning, and only a change above 1
		// degree counts as a turn.
		if (deltaTime < 0) {
			deltaTime = 0.2f;
			lastRotation = transform.rotation.eulerAngles.y;	
		}
		if (Mathf.DeltaAngle (lastRotation, transform.rotation.eulerAngles.y) > 1.0f) {
			state2 = true;
			// Reversing the turn direction resets the steer to 0 before it ramps again.
			if(state1)
			{
				state1=false;
				wheelAngle=0;
			}
			// Ramps at 20 degrees per second until it passes 25, so one frame's step can
			// overshoot.
			if(wheelAngle < 25)
			{
				wheelAngle += Time.deltaTime * 20;
			}
		}
		else if (Mathf.DeltaAngle (lastRotation, transform.rotation.eulerAngles.y) < -1.0f) {
			state1 = true;
			if(state2)
			{
				state2=false;
				wheelAngle=0;
			}
			if(wheelAngle > -25)
			{
				wheelAngle +=  -Time.deltaTime * 20;
			}
		}
		else
		{
			// With no turn the angle steps toward zero with no dead zone, so it keeps flipping
			// around 0 by up to one step.
			if(wheelAngle > 0)
			{
				wheelAngle -=  Time.deltaTime * 20;
			}
			else
			wheelAngle +=  Time.deltaTime * 20;
		}
		fw1.transform.localRotation = Quaternion.Euler (wheelXAngle, wheelAngle, 0);
		fw2.transform.localRotation = Quaternion.Euler (wheelXAngle, wheelAngle, 0);
		rw1.transform.localRotation = Quaternion.Euler (wheelXAngle, 0, 0);
		rw2.transform.localRotation = Quaternion.Euler (wheelXAngle, 0, 0);
    }
}
