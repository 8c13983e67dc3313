/*
 * Drives the car's four WheelColliders from touch input every frame. Start copies pedal and
 * direction-button sizes from the MyGUIControl object and wheel references from MyGameHelper.
 * Update reads touches into motor, brake and vState and turns the steering-wheel angle into a
 * steer angle. It then applies torque, braking and matching visual wheel rotation, and sets the
 * engine sound pitch from speed.
 */
using UnityEngine;

public class MyCarControl : MonoBehaviour
{
		
		private float motor;
		private float steer;
		private float wheelXrotation;
		/// <summary>
		/// Drive direction: 1 is forward and -1 is reverse, flipped by the direction button.
		/// </summary>
		private float vState = 1;
	
		private float brake;

		private float pGasWidth;
		private float pGasHeight;
		private float pBrakeWidth;
		private float pBrakeHeight;
		private float vDWidth;
		private float vDHeight;
		private float vRWidth;
		private float vRHeight;
		
		private WheelCollider frontWheel1;
		private WheelCollider frontWheel2;
		private WheelCollider rearWheel1;
		private WheelCollider rearWheel2;
		private GameObject frontW1;
		private GameObject frontW2;
		private GameObject backW1;
		private GameObject backW2;
		private GameObject Lamp1;
		private GameObject Lamp2;
		
		private MyGUIControl myGUIControl;
		private float tourqe;

		// Use this for initialization
		void Start ()
		{
				getMyGUIControl ();
				findGameObjects ();
		}
		
		// Update is called once per frame
		void Update ()
		{
				PedalControl ();
				// Scales the on-screen wheel angle down and inverts it, e.g. a wheel angle of 120
				// gives a steer angle of -10.
				steer = -(SteeringWheelControl.wheelAngle / 12);	
				
				// Accumulates visual spin from the rear wheel's rpm, so the wheel meshes turn with
				// the physics wheel.
				wheelXrotation = wheelXrotation + (rearWheel1.rpm * 0.14f);
				
				// With the gas held, all four wheels get 20 going forward and -20 in reverse;
				// without gas they get 0.
				tourqe = 20 * vState * motor;
			
				rearWheel1.motorTorque = tourqe;
				rearWheel2.motorTorque = tourqe;
				frontWheel1.motorTorque = tourqe;
				frontWheel2.motorTorque = tourqe;
				frontWheel1.steerAngle = steer;
				frontWheel2.steerAngle = steer;
				rearWheel1.brakeTorque = 100 * brake;
				rearWheel2.brakeTorque = 100 * brake;
				
				// Once the round has ended, a fixed brake torque of 60 replaces the pedal value.
				if (GameControl.EndGameState) {
						rearWheel1.brakeTorque = 60;
						rearWheel2.brakeTorque = 60;
						
				}
				// During play with neither pedal held, a light brake of 35 is applied instead of
				// letting the car roll freely.
				if (motor == 0 && brake == 0 && !GameControl.EndGameState) {
						rearWheel1.brakeTorque = 35;
						rearWheel2.brakeTorque = 35;
				}
				frontW1.transform.localRotation = Quaternion.Euler (wheelXrotation, steer, 0);
				frontW2.transform.localRotation = Quaternion.Euler (wheelXrotation, steer, 0);
				backW1.transform.localRotation = Quaternion.Euler (wheelXrotation, 0, 0);
				backW2.transform.localRotation = Quaternion.Euler (wheelXrotation, 0, 0);
				
				MyGameHelper.lampDegree (8);		
		
		
				// Pitch grows with speed: at rest it is (0 + 3) * 0.15 = 0.45, and at speed 10 it
				// is (2.8 + 3) * 0.15 = 0.87.
				MyGameHelper.GameSound.transform.audio.pitch = (MyGameHelper.Car.rigidbody.velocity.magnitude * 0.28f + 3) * 0.15f;
		}
		
		private void PedalControl ()
		{
				// Touches are ignored once the round has ended. Otherwise each touch that is not
				// holding the steering strip (x between 10 and wheelSizeCon + 10) first clears
				// motor and brake. It then sets them again if it lies on a pedal, so a later touch
				// in the loop can override an earlier one.
				foreach (var touch in Input.touches) {
						if (!GameControl.EndGameState) {
								if (!((touch.position.x > 10) && (touch.position.x < (SteeringWheelControl.wheelSizeCon + 10)) 
				&& ((touch.phase == TouchPhase.Began) || (touch.phase == TouchPhase.Stationary) || (touch.phase == TouchPhase.Moved)))) {
										motor = 0;
										brake = 0;
								}
								if ((touch.phase == TouchPhase.Began) || (touch.phase == TouchPhase.Moved) || (touch.phase == TouchPhase.Stationary)) {
										// Gas area: the bottom-right box from Screen.width - 10 -
										// pGasWidth to Screen.width - 10 across, and from 10 to 10
										// + pGasHeight up.
										if (((touch.position.x) > (Screen.width - 10 - pGasWidth))) {
												if (((touch.position.x) < (Screen.width - 10))) {
														if (((touch.position.y) > (10f))) {
																if (((touch.position.y) < (10f + pGasHeight))) {
																		
																		motor = 1;
																}
														}
												}
										}
								}
								if (touch.phase == TouchPhase.Ended) {
										if (((touch.position.x) > (Screen.width - pGasWidth))) {
												if (((touch.position.x) < (Screen.width - 10))) {
														if (((touch.position.y) > (10f))) {
																if (((touch.position.y) < (10f + pGasHeight))) {
																		motor = 0;
																}
														}
												}
										}
								}
								
								if ((touch.phase == TouchPhase.Began) || (touch.phase == TouchPhase.Moved) || (touch.phase == TouchPhase.Stationary)) {
										// Brake area: the strip just left of the gas column past a
										// 10-pixel gap, at any height.
										if (((touch.position.x) > (Screen.width - 20 - pGasWidth - pBrakeWidth))) {
												if (((touch.position.x) < (Screen.width - 10 - pGasWidth))) {
														brake = 1;
												}
										}
								}
								if (touch.phase == TouchPhase.Ended) {
										if (((touch.position.x) > (Screen.width - 20 - pGasWidth - pBrakeWidth))) {
												if (((touch.position.x) < (Screen.width - 10 - pGasWidth))) {
														brake = 0;
												}
										}
								}
								// The direction button sits 30 pixels above the gas pedal in the
								// same column; only a new touch there flips vState, so holding it
								// does not toggle the direction every frame.
								if (touch.phase == TouchPhase.Began) {
										if (((touch.position.x) > (Screen.width - 10 - vDWidth))) {
												if (((touch.position.x) < (Screen.width - 10))) {
														if (((touch.position.y) > (pGasHeight + 30f))) {
																if (((touch.position.y) < (pGasHeight + vDHeight + 30f))) {
																		if (vState == -1) {
																				vState = 1;
																		} else {
																				vState = -1;
																		}
																}
														}
												}
										}
								}
						}
				}
				
		}
		
		private void findGameObjects ()
		{
				frontWheel1 = MyGameHelper.frontWheel1;
				frontWheel2 = MyGameHelper.frontWheel2;
				rearWheel1 = MyGameHelper.rearWheel1;
				rearWheel2 = MyGameHelper.rearWheel2;
				frontW1 = MyGameHelper.frontW1;
				frontW2 = MyGameHelper.frontW2;
				backW1 = MyGameHelper.backW1;
				backW2 = MyGameHelper.backW2;
		}
		
		private void getMyGUIControl ()
		{
				myGUIControl = GameObject.Find ("MyGUIControl").GetComponent<MyGUIControl> ();
				
				pGasWidth = myGUIControl.pGasWidth;
				pGasHeight = myGUIControl.pGasHeight;
				pBrakeWidth = myGUIControl.pBrakeWidth;
				pBrakeHeight = myGUIControl.pBrakeHeight;
				
				vDWidth = myGUIControl.vDWidth;
				vDHeight = myGUIControl.vDHeight;
				vRWidth = myGUIControl.vRWidth;
				vRHeight = myGUIControl.vRHeight;
		}

		/// <summary>
		/// Collisions set this to 0, but the next pedal touch can set it back to 1.
		/// </summary>
		public float Motor {
				get {
						return motor;
				}
				set {
						motor = value;
				}
		}

		public float WheelXrotation {
				get {
						return wheelXrotation;
				}
				set {
						wheelXrotation = value;
				}
		}

		public float Brake {
				get {
						return brake;
				}
				set {
						brake = value;
				}
		}

		public float Steer {
				get {
						return steer;
				}
				set {
						steer = value;
				}
		}
		
		public float VState {
				get {
						return vState;
				}
				set {
						vState = value;
				}
		}
}
