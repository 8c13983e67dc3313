/*
 * Runs a chase camera plus a camera button and a sound button. Start reads the car, aim point and
 * crash sound from MyGameHelper's static fields, so those must already be set, then scales the
 * buttons and applies the saved sound setting. Update places the camera distance units from the
 * car at a smoothed yaw and height, then aims it at the follow point. OnGUI switches between rear
 * and front views and toggles the sound.
 */
using UnityEngine;

public class CarCameraFollow : MonoBehaviour
{
	private Transform car;
	private Transform CameraFollow;
	public float distance = 6.57f;
	public float height = 3.35f;
	float rotationDamping = 2.07f;
	public float heightDamping = 2.0f;
	public float zoomRatio = 0.5f;
	private Vector3 rotationVector;
	private bool cameraState=false;
    
	//////////SOUND CONTROL///////////
	public float cCameraWidth = 70;
	public float cCameraHeight = 70;
	
	private Rect cCameraPosition;
	public Texture2D textureKamera;
	public GUIStyle gsCamera;
	
	private Rect cSoundPosition;
	public Texture2D textureSoundOn;
	public Texture2D textureSoundOff;
	public GUIStyle gsSound;
	/// <summary>
	/// Holds the value the next sound-button press will apply, so it is the opposite of the current
	/// setting.
	/// </summary>
	public bool soundStat;
	private Transform CrashSoundd;
	void Start ()
	{
	
	car = MyGameHelper.Car.transform;
	CameraFollow = MyGameHelper.CameraFollow.transform;
	CrashSoundd = MyGameHelper.CrashSound.transform;
	soundStat = MyGameHelper.sounState;
	//////////Sound Control/////////////
	
	cCameraWidth = cCameraWidth * Screen.width / MyGameHelper.scrWidth;
	cCameraHeight = cCameraHeight * Screen.height / MyGameHelper.scrHeight;
	cCameraPosition = new Rect (10, 10, cCameraWidth, cCameraHeight);
	gsCamera.normal.background = textureKamera;
	
	cSoundPosition = new Rect (Screen.width - cCameraWidth - 10, 10, cCameraWidth, cCameraHeight);
	gsSound.normal.background = textureSoundOn;
	
	
	soundControl (soundStat);
}

	void Update ()
	{
	float wantedRotationAngle = car.eulerAngles.y;
	float wantedHeight = car.position.y + height;
		
	float currentRotationAngle = transform.eulerAngles.y;
		
	if (cameraState) {
	// Resetting to the opposite yaw every frame keeps the camera in front of the car instead of
	// easing back behind it.
	currentRotationAngle = car.eulerAngles.y + 180;
	}
		
	float currentHeight = transform.position.y;
		
	currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
	currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
	Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
	transform.position = car.position;
	// At yaw 0 and distance 6.57, this puts the camera 6.57 units behind the car along world -z.
	transform.position -= currentRotation * Vector3.forward * distance;
	transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
	transform.LookAt (CameraFollow);
}
	
	/// <summary>
	/// Applies the given setting and stores it in MyGameHelper.sounState, then sets soundStat to
	/// the opposite so the next press reverses it.
	/// </summary>
	private void soundControl (bool soundStatee)
	{
	if (soundStatee) {
	gsSound.normal.background = textureSoundOn;
	MyGameHelper.GameSound.audio.volume = 8f;
	CrashSoundd.audio.enabled = true;
	CrashSoundd.audio.volume = 8;
	soundStat = false;
	MyGameHelper.sounState=true;
	} else {
	gsSound.normal.background = textureSoundOff;
	MyGameHelper.GameSound.audio.volume = 0f;
	CrashSoundd.audio.enabled = false;
	soundStat = true;
		MyGameHelper.sounState=false;
	}
	}

	void OnGUI ()
	{
	///////kamera Control///////
	if (GUI.Button(cCameraPosition, "", gsCamera))
		{
			// Negating the damping on each press leaves it negative exactly while cameraState is
			// true.
			rotationDamping=rotationDamping*-1;
		if(cameraState)
		{
		cameraState=false;
	transform.rotation = Quaternion.Euler(transform.eulerAngles.x,transform.eulerAngles.y-180,transform.eulerAngles.z);
		}
		else
		{
		cameraState=true;
	transform.rotation = Quaternion.Euler(transform.eulerAngles.x,transform.eulerAngles.y,transform.eulerAngles.z);
		}
		}
		/////// Sound Control ///////
		if (GUI.Button(cSoundPosition, "", gsSound))
		{
		soundControl(soundStat);
		}
}
	

}
