/*
 * Game-mode menu: each of three 100-pixel buttons stores a different GameType string in
 * PlayerPrefs and then loads scene index 1.
 */
using UnityEngine;

public class _LevelMenu : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
			
		}
	
		// Update is called once per frame
		void Update ()
		{
			
		}
		
		void OnGUI ()
		{
		
				if (GUI.Button (new Rect (Screen.width / 2, Screen.height / 2, 100, 100), "")) {
						PlayerPrefs.SetString ("GameType", "Oyun");
						// Only this button shows the loading overlay before the scene load.
						LoadingScreen.show ();
						
						Application.LoadLevel (1);
				}
				
				// This button sits 140 pixels above the first one; the third sits 140 below it.
				if (GUI.Button (new Rect (Screen.width / 2, (Screen.height / 2) - 140, 100, 100), "")) {
						PlayerPrefs.SetString ("GameType", "Game");
						
						Application.LoadLevel (1);
				}
		
				if (GUI.Button (new Rect (Screen.width / 2, (Screen.height / 2) + 140, 100, 100), "")) {
						PlayerPrefs.SetString ("GameType", "Oyun2s");
						
						Application.LoadLevel (1);
				}
		}
}
