/*
 * Draws the gas, brake and direction buttons in the same layout as CarControl but reads no
 * touches. Each frame, Update copies the pedal and direction values from the MyCarControl
 * component on the object named CarControl. OnGUI then picks the pressed or released texture from
 * those values. The layout is computed in Awake, so the rectangles exist before any OnGUI call.
 */
using UnityEngine;

public class MyGUIControl : MonoBehaviour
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

	private float motor;
	private float steer;
	private float brake;
	private float vState;
	private MyCarControl myCarControl;
	void Awake()
	{
	setScreen ();
	}
	void Start ()
	{
	myCarControl = GameObject.Find ("CarControl").GetComponent<MyCarControl> ();
	}
	void Update ()
	{
	motor = myCarControl.Motor;
	steer = myCarControl.Steer;
	brake = myCarControl.Brake;
	vState = myCarControl.VState;
	}

	private void setScreen ()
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

	// y counts from the top, so subtracting the size and 10 from Screen.height puts gas 10 pixels
	// above the bottom edge. The direction images sit 30 pixels above it.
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
	// Any value other than 1 shows the reverse image.
	if (vState == 1) {
	GUI.DrawTexture (vDPosition, vDTexture);
	} else {
	GUI.DrawTexture (vRPosition, vRTexture);
	}
	}



}
