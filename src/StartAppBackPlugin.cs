/*
 * Loads a StartApp ad at start. When the back key is released, it quits unless onBackPressed,
 * given this object's name, returns true.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/** Loads an ad and shows it when the back key is pressed, then quits*/
public class StartAppBackPlugin : MonoBehaviour {
	void Start () {
		//loading ad
		StartApp.StartAppWrapper.loadAd();
	}

	void Update() {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name)) {
				exit();
			}
		}
	}
	private void exit() {
		Application.Quit();
	}
}
