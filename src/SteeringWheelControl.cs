/*
 * The on-screen steering wheel in the bottom-left corner. A finger that goes down on it holds it and
 * turns wheelAngle by the angle it sweeps about the wheel's centre (counter-clockwise is positive);
 * let go, the wheel springs back to 0. The car controls steer by wheelAngle and leave the strip of
 * width wheelSizeCon to the wheel.
 */
using UnityEngine;

public class SteeringWheelControl : MonoBehaviour
{
	public static float wheelAngle;
	public static float wheelSizeCon;

	public Texture2D wheelTexture;
	public float wheelSize = 150;
	private float wheelHeight;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private int fingerId = -1;
	private float lastAngle;

	void Awake ()
	{
	wheelAngle = 0;
	wheelSizeCon = wheelSize * Screen.width / NewMenu.scrWidth;
	wheelHeight = wheelSize * Screen.height / NewMenu.scrHeight;
	wheelPosition = new Rect (10, Screen.height - wheelHeight - 10, wheelSizeCon, wheelHeight);
	wheelCenter = new Vector2 (10 + wheelSizeCon / 2, 10 + wheelHeight / 2);
	}

	void Update ()
	{
	bool held = false;
	foreach (Touch touch in Input.touches) {
	float angle = Mathf.Atan2 (touch.position.y - wheelCenter.y, touch.position.x - wheelCenter.x) * Mathf.Rad2Deg;
	if (fingerId == -1 && touch.phase == TouchPhase.Began && touch.position.x > 10 && touch.position.x < 10 + wheelSizeCon && touch.position.y > 10 && touch.position.y < 10 + wheelHeight) {
	fingerId = touch.fingerId;
	lastAngle = angle;
	}
	if (touch.fingerId == fingerId) {
	if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
	fingerId = -1;
	} else {
	held = true;
	wheelAngle = Mathf.Clamp (wheelAngle + Mathf.DeltaAngle (lastAngle, angle), -360, 360);
	lastAngle = angle;
	}
	}
	}
	if (!held) {
	wheelAngle = 0;
	}
	}

	void OnGUI ()
	{
	Vector2 pivot = new Vector2 (wheelPosition.x + wheelSizeCon / 2, wheelPosition.y + wheelHeight / 2);
	GUIUtility.RotateAroundPivot (-wheelAngle, pivot);
	GUI.DrawTexture (wheelPosition, wheelTexture);
	GUIUtility.RotateAroundPivot (wheelAngle, pivot);
	}
}
