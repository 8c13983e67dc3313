/*
 * Stand-in for the Unity engine: time, screen and input, set by the host each frame.
 */
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public struct Touch
	{
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public static class Input
	{
		public static Touch[] touches { get; internal set; }

		public static bool GetKey (KeyCode key)
		{
			return key != KeyCode.None && Host.key == key;
		}

		// A key pressed by the host is down and up within its one frame.
		public static bool GetKeyUp (KeyCode key)
		{
			return GetKey (key);
		}
	}
}
