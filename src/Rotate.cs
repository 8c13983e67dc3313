/*
 * Every frame, adds Time.deltaTime * 20 degrees to the y angle, about 20 degrees per second, and
 * keeps x and z.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		  transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, Time.deltaTime * 20 +  transform.rotation.eulerAngles.y,
		            transform.rotation.eulerAngles.z);
	}
}
