/*
 * Level-select carousel that shows exactly one of three level objects and lets the left and right
 * buttons step through them in a loop. Start sets the title font size and scales the arrow button
 * sizes from an 800x480 reference to the current screen. The state field records which object is
 * shown.
 */
using UnityEngine;

public class _LevelControl : MonoBehaviour
{
		
		public GUIStyle gsFont;
		private float screenWidth = 800;
		private float screenHeight = 480;
		private Rect leftPos;
		private Rect rightPos;
		public GUIStyle leftStyle;
		public GUIStyle rightStyle;
		public GameObject level1;
		public GameObject level2;
		public GameObject level3;
		public float udWidth;
		public float udHeight;

		/// <summary>
		/// Index of the active level object, 1 to 3; the buttons treat any other value as 1.
		/// </summary>
		private int state = 1;

		// Use this for initialization
		void Start ()
		{
				// Font size follows screen width, e.g. 40 on an 800-pixel-wide screen.
				gsFont.fontSize = Screen.width / 20;
				onLoad ();
		}

		void onLoad ()
		{
				level1.SetActive (true);
				level2.SetActive (false);
				level3.SetActive (false);

				// Scales the inspector sizes in place, e.g. udWidth 100 on a 1600-pixel-wide
				// screen becomes 200; calling onLoad a second time would scale them again.
				udWidth *= Screen.width / screenWidth;
				udHeight *= Screen.height / screenHeight;
				leftPos = new Rect (10, (Screen.height - udHeight) / 2, udWidth, udHeight);
				rightPos = new Rect (Screen.width - udWidth - 10, (Screen.height - udHeight) / 2, udWidth, udHeight);
		}
	
		void OnGUI ()
		{
		
				// The return value is ignored, so this button only serves as a title label.
				GUI.Button (new Rect (Screen.width / 4, 20, Screen.width / 2, Screen.height / 5), "Choose Level", gsFont);
		
				// Right steps forward 1, 2, 3 and back to 1; the left button below steps the other
				// way, 1, 3, 2.
				if (GUI.Button (rightPos, "", rightStyle)) {
			
						if (state == 1) {
								state = 2;
								level1.SetActive (false);
								level2.SetActive (true);
								level3.SetActive (false);
						} else if (state == 2) {
								state = 3;
								level1.SetActive (false);
								level2.SetActive (false);
								level3.SetActive (true);
						} else if (state == 3) {
								state = 1;
								level1.SetActive (true);
								level2.SetActive (false);
								level3.SetActive (false);
						} else {
								state = 1;
								level1.SetActive (true);
								level2.SetActive (false);
								level3.SetActive (false);
						}
		
				}
		
				if (GUI.Button (leftPos, "", leftStyle)) {
			
						if (state == 1) {
								state = 3;
								level1.SetActive (false);
								level2.SetActive (false);
								level3.SetActive (true);
						} else if (state == 2) {
								state = 1;
								level1.SetActive (true);
								level2.SetActive (false);
								level3.SetActive (false);
						} else if (state == 3) {
								state = 2;
								level1.SetActive (false);
								level2.SetActive (true);
								level3.SetActive (false);
						} else {
								state = 1;
								level1.SetActive (true);
								level2.SetActive (false);
								level3.SetActive (false);
						}
		
				}
		}
}
