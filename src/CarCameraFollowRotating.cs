/*
 * Keeps a camera at a smoothed height above the object named Car and turns its yaw steadily at 40
 * degrees per second. Its horizontal position is left unchanged.
 */
using UnityEngine;

public class CarCameraFollowRotating : MonoBehaviour
{
	Transform car;
	
	public float height = 3.35f;
	public float heightDamping = 2.0f;
	float myAngel2;

	void Start ()
	{
	
	car = GameObject.Find ("Car").transform;
}
	
	void Update ()
	{
	float wantedHeight = car.position.y + height;
	myAngel2 += Time.deltaTime * 40;
		
	float currentHeight = transform.position.y;
		
	currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
	transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
		
	transform.rotation = Quaternion.Euler (0, myAngel2, 0);
}
	void OnGUI ()
	{

	}
}
