/*
 * One level button of the _LevelSystem grid: its saved state and time, its number, the picture that
 * shows its state, and the place where it is drawn and touched.
 */
using UnityEngine;

public class _TouchScreenVal
{
		public int state;
		public int levelTime;
		public int levelName;
		public Rect ButtonArea;
		public Texture2D ImgBG;
		public TouchPositionLevel position;

		public void Initial ()
		{
				position = TouchPositionLevel.Middle;
		}

		// In the middle placement ButtonArea.y counts from the screen's middle.
		Rect ScreenArea ()
		{
				Rect area = ButtonArea;
				if (position == TouchPositionLevel.Middle) {
						area.y += Screen.height / 2;
				}
				return area;
		}

		public void Draw ()
		{
				GUI.DrawTexture (ScreenArea (), ImgBG);
		}

		public void Draw (GUIStyle style)
		{
				GUI.Label (ScreenArea (), "" + levelName, style);
		}

		// True when a finger lifts inside the button; touches count from the bottom-left.
		public bool OnTouchPress ()
		{
				foreach (Touch touch in Input.touches) {
						if (touch.phase == TouchPhase.Ended && ScreenArea ().Contains (new Vector2 (touch.position.x, Screen.height - touch.position.y))) {
								return true;
						}
				}
				return false;
		}
}
