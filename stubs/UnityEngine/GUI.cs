/*
 * Stand-in for the Unity engine: immediate-mode GUI. Nothing is rendered; each call is written down as
 * a line of what the frame drew, and a button returns true when the host's click of this frame lies
 * in it (the first such button only).
 */
namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		LowerLeft,
		LowerCenter,
		LowerRight
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
		}
	}

	public class Font : Object
	{
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public static class GUI
	{
		internal static float turn;
		internal static Vector2 pivot;

		static void Drawn (string kind, string text, GUIStyle style, Rect position)
		{
			string line = kind + (text == null ? "" : " \"" + text + "\"");
			if (style != null && style.normal.background != null)
				line += " on " + style.normal.background.name;
			line += " " + position;
			if (turn != 0)
				line += " turned " + Host.Num (turn) + " about " + pivot;
			Host.drawn.Add (line);
		}

		public static bool Button (Rect position, string text)
		{
			return Button (position, text, null);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Drawn ("button", text, style, position);
			if (Host.click == null || !position.Contains (Host.click.Value))
				return false;
			Host.click = null;
			return true;
		}

		public static void Label (Rect position, string text)
		{
			Label (position, text, null);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Drawn ("label", text, style, position);
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			Drawn ("texture " + (image == null ? "none" : image.name), null, null, position);
		}
	}

	public static class GUIUtility
	{
		// Turns what is drawn next by angle degrees (clockwise on screen) about pivot.
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint)
		{
			GUI.turn += angle;
			GUI.pivot = pivotPoint;
		}
	}
}
