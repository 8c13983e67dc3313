/*
 * Turns the object about the world's vertical axis each frame.
 */
using UnityEngine;

[System.Serializable]
public partial class Dondurme : MonoBehaviour {
	public float k;
	public void Start () {

	}
	
	public void Update () {
		// Space.World keeps the axis upright even if the object tilts.
		transform.Rotate(Vector3.up * k, Space.World);
	}
	
	public void Main () {

	}
	
}
