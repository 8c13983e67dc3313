/*
 * Creates the selected car at the scene's StartPosition and gathers named scene objects into
 * static fields that the car, camera and sound scripts read in their Start methods. Unity runs
 * Awake first for objects loaded with the scene. Any exception during setup is swallowed, which
 * leaves the later fields null.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class MyGameHelper : MonoBehaviour
{

	public List<GameObject> carList = new List<GameObject> ();
	/// <summary>
	/// Reference screen size. Button sizes are multiplied by Screen.width / scrWidth and
	/// Screen.height / scrHeight.
	/// </summary>
	public static float scrWidth = 800;
	public static float scrHeight = 480;

	public static AudioSource GameSound;
	public static GameObject Car;
	public static GameObject Park;
	public static GameObject Lamp1;
	public static GameObject Lamp2;

	public static GameObject CrashSound;
	public static GameObject CameraFollow;
	public static GameObject frontW1;
	public static GameObject frontW2;
	public static GameObject backW1;
	public static GameObject backW2;
	public static WheelCollider frontWheel1;
	public static WheelCollider frontWheel2;
	public static WheelCollider rearWheel1;
	public static WheelCollider rearWheel2;
	
	public static bool sounState;
	

	void Awake ()
	{
	try {
	gameStartAwake ();
	// Runs after instantiation so objects the new car brings into the scene can be found by name.
	findGameObject ();
	} catch (Exception) {
		
	}
	}

	public static void lampDegree (int degree)
	{
	Lamp1.transform.light.intensity = degree;
	Lamp2.transform.light.intensity = degree;
	}

	public static void CrashPlay ()
	{
	CrashSound.transform.audio.Play ();
	}

	public static GameObject findGameObject (string name)
	{
	return GameObject.Find (name);
	}

	public void gameStartAwake ()
	{	
	// UIControl.carNumber indexes carList. An out-of-range number throws, and Awake's catch then
	// skips every lookup.
	Car = (GameObject)Instantiate (carList[UIControl.carNumber]);
	// Instantiate names the clone with a "(Clone)" suffix, so renaming it lets
	// GameObject.Find("Car") locate it.
	Car.name = "Car";
	Car.tag = "Untagged";
	GameObject PS = GameObject.Find ("StartPosition");
	Car.transform.position = PS.transform.position;
	Car.transform.rotation = PS.transform.rotation;
	}

	/// <summary>
	/// Puts the existing car back at StartPosition without recreating it.
	/// </summary>
	public static void reLoad ()
	{
	GameObject PS = GameObject.Find ("StartPosition");

	Car.transform.position = PS.transform.position;
	Car.transform.rotation = PS.transform.rotation;
	}

	public static void findGameObject ()
	{
	Park = GameObject.Find ("Park");
	frontWheel1 = GameObject.Find ("WheelFL").GetComponent<WheelCollider> ();
	frontWheel2 = GameObject.Find ("WheelFR").GetComponent<WheelCollider> ();
	rearWheel1 = GameObject.Find ("WheelRL").GetComponent<WheelCollider> ();
	rearWheel2 = GameObject.Find ("WheelRR").GetComponent<WheelCollider> ();
		
	frontW1 = GameObject.Find ("Left_Front");
	frontW2 = GameObject.Find ("Right_Front");
	backW1 = GameObject.Find ("Left_Rear");
	backW2 = GameObject.Find ("Right_Rear");
	GameSound = GameObject.Find ("GameSound").transform.audio;

	CameraFollow = GameObject.Find ("CameraFollow");
	Lamp1 = findGameObject ("Lamb1");
	Lamp2 = findGameObject ("Lamb2");
	CrashSound = findGameObject ("CrashSound");
	}
}
