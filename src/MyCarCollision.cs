/*
 * Ends the round on crashes. Any collision sets the motor of the CarControl object's MyCarControl
 * to 0. Hitting an Enemy-tagged object, or one of the listed obstacle names, marks the game as
 * ended and not complete and plays the crash sound.
 */
using UnityEngine;

public class MyCarCollision : MonoBehaviour
{
		private MyCarControl myCarControl;
		
		// Use this for initialization
		void Start ()
		{
				myCarControl = GameObject.Find ("CarControl").GetComponent<MyCarControl> ();
		}
	
		void OnCollisionEnter (Collision col)
		{
				myCarControl.Motor = 0;
				if (col.gameObject.tag == "Enemy") {
						GameControl.EndGameState = true;
						GameControl.IsComplete = false;
						// Skips the crash sound while it is already playing, so repeated contacts
						// do not restart it.
						if (!MyGameHelper.CrashSound.transform.audio.isPlaying)
								MyGameHelper.CrashPlay ();
				}
				if (col.gameObject.name == "Barriar" || col.gameObject.name == "E" || col.gameObject.name == "Cube" 
						|| col.gameObject.name == "StoneFence_Wall_LOD0" || col.gameObject.name == "StoneFence_Wall_LOD1" 
						|| col.gameObject.name == "collider" || col.gameObject.name == "StoneFence_Wall_LOD2") {
						GameControl.EndGameState = true;
						GameControl.IsComplete = false;
						if (!MyGameHelper.CrashSound.transform.audio.isPlaying)
								MyGameHelper.CrashPlay ();
				}
		}
	
}
