/*
 * Spins its object about local x at 67.5 degrees per second, times katsayi.
 */
using UnityEngine;

public class EngelControl : MonoBehaviour
{

	public float katsayi=1;
	
	void Start ()
	{
	
}
	
	void Update ()
	{
		transform.Rotate(new Vector3(90,0,0)*Time.deltaTime * 0.75f*katsayi);
	}
}
