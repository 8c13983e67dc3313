/*
 * Turns touch input into gas, brake and direction values, then applies them as torque, steering
 * and braking on the car's WheelColliders. It also spins the visible wheel meshes, lights the
 * brake lamps and sets the engine pitch. Start copies the wheel references from MyGameHelper and
 * scales the button rectangles. Update runs PedalControl first so its values take effect in the
 * same frame, and takes steering from SteeringWheelControl.wheelAngle. OnGUI draws the pressed or
 * released texture for each pedal from those values.
 */
using UnityEngine;

public class CarControl : MonoBehaviour
{

	public Texture2D pGasTexture;
	public Texture2D pGasTextureO;
	private Rect pGasPosition;
	public float pGasWidth = 70;
	public float pGasHeight = 170;

	public Texture2D pBrakeTexture;
	public Texture2D pBrakeTextureO;
	private Rect pBrakePosition;
	public float pBrakeWidth = 115;
	public float pBrakeHeight = 77;

	public Texture2D vDTexture;
	private Rect vDPosition;
	public float vDWidth = 65;
	public float vDHeight = 140;
	
	public Texture2D vRTexture;
	private Rect vRPosition;
	public float vRWidth = 65;
	public float vRHeight = 140;
	


	
	private WheelCollider frontWheel1;
	private WheelCollider frontWheel2;
	private WheelCollider rearWheel1;
	private WheelCollider rearWheel2;

	private float motor;
	public float steer;
	public float brake;
	/// <summary>
	/// Direction multiplier: 1 for forward, -1 for reverse, flipped by the direction button.
	/// </summary>
	private float vState = 1;


	private GameObject frontW1;
	private GameObject frontW2;
	private GameObject backW1;
	private GameObject backW2;

	public float wheelXrotation;
	
	private GameObject Lamp1;
	private GameObject Lamp2;
	
	void Start ()
	{
	findGameObjects ();
	setScreen ();

	
}
	
	void Update ()
	{
	PedalControl ();
	// Dividing by 12 and negating maps, for example, a wheel angle of 240 to a steer angle of -20
	// degrees.
	steer = -(SteeringWheelControl.wheelAngle / 12);
	wheelXrotation = wheelXrotation + (rearWheel1.rpm * 0.14f);
	
	
	// Torque is 20 forward, -20 in reverse and 0 without gas. All four wheels are driven.
	rearWheel1.motorTorque = 20.0F * vState * motor;
	rearWheel2.motorTorque = 20.0F * vState * motor;
	
	frontWheel1.motorTorque = 20.0F * vState * motor;
	frontWheel2.motorTorque = 20.0F * vState * motor;
	
	
	
	
	frontWheel1.steerAngle = steer;
	frontWheel2.steerAngle = steer;

	rearWheel1.brakeTorque = 100 * brake;
	rearWheel2.brakeTorque = 100 * brake;
	
	// After the game ends, a fixed brake torque of 60 replaces the pedal value.
	if (GameControl.EndGameState) {
	rearWheel1.brakeTorque = 60;
	rearWheel2.brakeTorque = 60;
	}
	
	// With neither pedal pressed, a light brake of 35 keeps the car from rolling freely.
	if (motor == 0 && brake == 0 && !GameControl.EndGameState) {
	rearWheel1.brakeTorque = 35;
	rearWheel2.brakeTorque = 35;
	}
	

	
	
	frontW1.transform.localRotation = Quaternion.Euler (wheelXrotation, steer, 0);
	frontW2.transform.localRotation = Quaternion.Euler (wheelXrotation, steer, 0);
	
	backW1.transform.localRotation = Quaternion.Euler (wheelXrotation, 0, 0);
	backW2.transform.localRotation = Quaternion.Euler (wheelXrotation, 0, 0);
	
	
	// The brake lamps go to intensity 8 whenever the brake value is outside ±0.1.
	if (brake <= 0.1f && brake >= -0.1f) {
	MyGameHelper.lampDegree (0);

	} else {
	MyGameHelper.lampDegree (8);

	}

////////SOUND/////////////////
	
	
	MyGameHelper.GameSound.audio.pitch = ((rigidbody.velocity.magnitude * 0.28f) + 3) * 0.15f;
}

	private void PedalControl ()
	{

	// Touch positions use a bottom-left origin, so y checks near 10 match buttons that OnGUI draws
	// at the bottom of the screen. Each touch not held on the steering strip clears both pedals
	// before its own zones are checked, so the last such touch decides them.
	foreach (Touch touch in Input.touches) {
	if (!GameControl.EndGameState) {
	if (!(touch.position.x > 10 && touch.position.x < SteeringWheelControl.wheelSizeCon + 10 && (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved))) {
	motor = 0;
	brake = 0;
	}
	if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved) {
	if (touch.position.x > Screen.width - 10 - pGasWidth && touch.position.x < Screen.width - 10) {
	if (touch.position.y > 10 && touch.position.y < 10 + pGasHeight) {
	motor = 1;
	}
	}
	}
	if (touch.phase == TouchPhase.Ended) {
	if (touch.position.x > Screen.width - pGasWidth && touch.position.x < Screen.width - 10) {
	if (touch.position.y > 10 && touch.position.y < 10 + pGasHeight) {
	motor = 0;
	}
	}
	}
		
		
	if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved) {
	// The brake zone checks x only: a band pBrakeWidth + 10 wide just left of the gas button, at
	// any height.
	if (touch.position.x > Screen.width - 20 - pGasWidth - pBrakeWidth && touch.position.x < Screen.width - 10 - pGasWidth) {
	brake = 1;
	}
	}
	if (touch.phase == TouchPhase.Ended) {
	if (touch.position.x > Screen.width - 20 - pGasWidth - pBrakeWidth && touch.position.x < Screen.width - 10 - pGasWidth) {
	brake = 0;
	}
	}
		
	// Only the Began phase flips direction, so holding the button toggles it once.
	if (touch.phase == TouchPhase.Began) {
	if (touch.position.x > Screen.width - 10 - vDWidth && touch.position.x < Screen.width - 10) {
	// This zone lies above the gas button, from pGasHeight + 30 up to pGasHeight + vDHeight + 30
	// pixels.
	if (touch.position.y > pGasHeight + 30 && touch.position.y < pGasHeight + vDHeight + 30) {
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

	void findGameObjects ()
	{

	frontWheel1 = MyGameHelper.frontWheel1;
	frontWheel2 = MyGameHelper.frontWheel2;
	rearWheel1 =  MyGameHelper.rearWheel1;
	rearWheel2 = MyGameHelper.rearWheel2;

	
	frontW1 = MyGameHelper.frontW1;
	frontW2 = MyGameHelper.frontW2;
	backW1 = MyGameHelper.backW1;
	backW2 = MyGameHelper.backW2;
}

	void setScreen ()
	{
	//set Brake

	pBrakeWidth=100f;
	pBrakeHeight=100f;

	//set Gas

	pGasWidth = pGasWidth * Screen.width / NewMenu.scrWidth;
	pGasHeight = pGasHeight * Screen.height / NewMenu.scrHeight;

	//set Brake

	pBrakeWidth = pBrakeWidth * Screen.width / NewMenu.scrWidth;
	pBrakeHeight = pBrakeHeight * Screen.height / NewMenu.scrHeight;

	//set vD

	vDWidth = vDWidth * Screen.width / NewMenu.scrWidth;
	vDHeight = vDHeight * Screen.height / NewMenu.scrHeight;

	//set vR

	vRWidth = vRWidth * Screen.width / NewMenu.scrWidth;
	vRHeight = vRHeight * Screen.height / NewMenu.scrHeight;

	// GUI rectangles use a top-left origin. Gas sits 10 pixels in from the bottom-right corner,
	// brake sits 30 pixels to its left, and both direction images share the spot above gas.
	pGasPosition = new Rect (Screen.width - pGasWidth - 10, Screen.height - pGasHeight - 10, pGasWidth, pGasHeight);
	pBrakePosition = new Rect (Screen.width - pGasWidth - 30 - pBrakeWidth, Screen.height - pBrakeHeight - 10, pBrakeWidth, pBrakeHeight);
	vDPosition = new Rect (Screen.width - vDWidth - 10, Screen.height - vDHeight - pGasHeight - 30, vDWidth, vDHeight);
	vRPosition = new Rect (Screen.width - vRWidth - 10, Screen.height - vRHeight - pGasHeight - 30, vRWidth, vRHeight);
	}

	void OnGUI ()
	{
	if (motor == 1) {
	GUI.DrawTexture (pGasPosition, pGasTexture);
	}
	if (motor == 0) {
	GUI.DrawTexture (pGasPosition, pGasTextureO);
	}
	if (brake == 1) {
	GUI.DrawTexture (pBrakePosition, pBrakeTexture);
	}
	if (brake == 0) {
	GUI.DrawTexture (pBrakePosition, pBrakeTextureO);
	}
	if (vState == 1) {
	GUI.DrawTexture (vDPosition, vDTexture);
	} else {
	GUI.DrawTexture (vRPosition, vRTexture);
	}
	}
}
