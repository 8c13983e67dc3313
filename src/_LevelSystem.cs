/*
 * Builds the grid of level buttons from saved progress and lets the player start an unlocked
 * level. Start reads the PlayerPrefs key prefixes from MyHelper. levelCountCalculater then creates
 * one _TouchScreenVal per level, loading or seeding its state and time. OnGUI draws the buttons
 * and loads the scene that follows the chosen level.
 */
using UnityEngine;
using System.Collections.Generic;

public class _LevelSystem : MonoBehaviour
{


		public Texture2D gameBackGroundTexture;
		public GUIStyle textStyle;
		public Texture2D _Close;
		public Texture2D _Open;
		public Texture2D _Star1;
		public Texture2D _Star2;
		public Texture2D _Star3;
		public int startLevel;

		private string gameName;
		private string gameCurrent;
		private string gameTime;
		public GameObject banner;
		public List<_TouchScreenVal> levelList = new List<_TouchScreenVal> ();
		public int levelCount = 18;
		private float boxSize = 80;
	
		// Use this for initialization
		void Start ()
		{
				gameName = MyHelper.gameName;
				gameCurrent = MyHelper.gameCurrent;
				gameTime = MyHelper.gameTime;
				banner.SetActive (true);
				readGameInfo ();
				levelCountCalculater ();
	
		}
	
		private void readGameInfo ()
		{
				textStyle.fontSize = Screen.width / 30;
				textStyle.alignment = TextAnchor.UpperCenter;
		}
		
		void OnGUI ()
		{
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), gameBackGroundTexture);
		
				for (int i = 0; i < levelList.Count; i++) {
						levelList [i].Draw ();
						levelList [i].Draw (textStyle);
						// Only levels with state above 0 respond to a touch; the chosen number is
						// saved under the gameCurrent key and scene levelName + 1 loads, e.g.
						// level 3 loads scene 4.
						if (levelList [i].state > 0 && levelList [i].OnTouchPress ()) {
								PlayerPrefs.SetInt (gameCurrent, levelList [i].levelName);
								Application.LoadLevel (levelList [i].levelName + 1);
						}
				}
		}
	
		private void levelCountCalculater ()
		{
				boxSize *= Screen.width / NewMenu.scrWidth;
				int row = 0;
				int column = 1;
				
				for (int i = 1; i <= levelCount; i++) {
						_TouchScreenVal tempLevel = new _TouchScreenVal ();
						tempLevel.Initial ();
						// Every sixth level starts a new group: column rises and row resets, so
						// levels 1 to 6 sit at x = 2 to 7 boxes and each group's y is one box
						// lower.
						if ((i - 1) % 6 == 0) {
								column++;
								row = 1;
						}
						row++;
						// A nonzero IsLoaded flag for this offset means the saves already exist;
						// otherwise each level is seeded locked with time 90 + startLevel + 2i,
						// e.g. 96 for level 3 at offset 0.
						if (PlayerPrefs.GetInt ("IsLoaded" + startLevel) != 0) {
								tempLevel.state = PlayerPrefs.GetInt (gameName + (i + startLevel));
								tempLevel.levelTime = PlayerPrefs.GetInt (gameTime + (i + startLevel));
						} else {
								tempLevel.state = 0;
								int rndTime = 90 + startLevel + (i * 2);
								tempLevel.levelTime = rndTime;
								PlayerPrefs.SetInt (gameName + (i + startLevel), 0);
								PlayerPrefs.SetInt (gameTime + (i + startLevel), rndTime);
				
								if (startLevel == 0 && i == 1) { //to unlock 1st level, if this save not found
										tempLevel.state = 4;
										tempLevel.levelTime = 90;
										PlayerPrefs.SetInt (gameName + "1", 4);
										PlayerPrefs.SetInt (gameTime + "1", 90);
								}					
						}
						// _TouchScreenVal's Middle placement counts y from the screen's middle, so levels 1
						// to 6 sit one box above it.
						tempLevel.ButtonArea.x = boxSize * row;
						tempLevel.ButtonArea.y = (boxSize * column) - (3 * boxSize);
						tempLevel.ButtonArea.height = boxSize;
						tempLevel.ButtonArea.width = boxSize;
						// State 0 shows the locked image, 1 to 3 pick a star image, and any other
						// value, such as the 4 given to the first level, shows the open image.
						if (tempLevel.state == 0) {
								tempLevel.ImgBG = _Close;
						} else if (tempLevel.state == 1) {
								tempLevel.ImgBG = _Star1;
						} else if (tempLevel.state == 2) {
								tempLevel.ImgBG = _Star2;
						} else if (tempLevel.state == 3) {
								tempLevel.ImgBG = _Star3;
						} else {
								tempLevel.ImgBG = _Open;
						}
						tempLevel.levelName = i + startLevel;
						levelList.Add (tempLevel);
						
				}
				// Marks this offset as seeded, so later visits read the saved values instead of
				// resetting them.
				PlayerPrefs.SetInt ("IsLoaded" + startLevel, 2);
		}
	
}		
