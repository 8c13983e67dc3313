/*
 * Spawns the car prefab when the scene loads, names it "Car", clears its tag and moves it onto the
 * scene's StartPosition object.
 */
using UnityEngine;

public class CurrenrCar : MonoBehaviour
{
		public GameObject cars;
		private GameObject currentCar;

		void Awake ()
		{
				currentCar = (GameObject)Instantiate (cars, new Vector3 (100, 100, 100), Quaternion.Euler (0f, 0f, 0f));
				currentCar.name = "Car";
				currentCar.tag = "Untagged";
				
				GameObject startPosition = GameObject.Find ("StartPosition");
				currentCar.transform.position = startPosition.transform.position;
				
		}

}
