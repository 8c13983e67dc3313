/*
 * Stand-in for the Unity engine: the hooks by which the host (the example and the tests) plays the
 * engine's part. It sets the screen, feeds touches, clicks and keys, keeps prefabs out of the scene,
 * loads scenes and runs frames, and reads back what a frame drew and which events happened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>> ();
		internal static readonly List<string> drawn = new List<string> (), events = new List<string> ();
		static readonly SortedDictionary<int, Touch> fingers = new SortedDictionary<int, Touch> ();
		internal static bool loading;
		internal static KeyCode key;
		internal static Vector2? click;

		/// <summary>The level that Application.LoadLevel asked for in the last frame, or null.</summary>
		public static string requestedLevel { get; internal set; }
		/// <summary>What the last frame drew, a line an item.</summary>
		public static IReadOnlyList<string> Drawn { get { return drawn; } }
		/// <summary>Events (LoadLevel, OpenURL, Quit, logs) since the host last cleared them.</summary>
		public static List<string> Events { get { return events; } }
		public static IReadOnlyList<GameObject> Scene { get { return scene; } }
		public static IDictionary<string, string> Prefs { get { return PlayerPrefs.saved; } }

		public static string Num (float f)
		{
			double r = Math.Round (f, 2);
			return (r == 0 ? 0 : r).ToString ("0.##", CultureInfo.InvariantCulture);
		}

		public static void SetScreen (int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>Finger id goes down, or moves, at x, y in pixels from the bottom-left.</summary>
		public static void SetFinger (int id, float x, float y)
		{
			Touch t;
			Vector2 at = new Vector2 (x, y);
			if (!fingers.TryGetValue (id, out t))
				t = new Touch { fingerId = id, phase = TouchPhase.Began };
			else if (t.phase != TouchPhase.Began && (t.position.x != x || t.position.y != y))
				t.phase = TouchPhase.Moved;
			t.position = at;
			fingers [id] = t;
		}

		public static void LiftFinger (int id)
		{
			Touch t;
			if (fingers.TryGetValue (id, out t)) {
				t.phase = TouchPhase.Ended;
				fingers [id] = t;
			}
		}

		public static void PressKey (KeyCode pressed)
		{
			key = pressed;
		}

		/// <summary>A click for the GUI at x, y in pixels from the top-left.</summary>
		public static void Click (float x, float y)
		{
			click = new Vector2 (x, y);
		}

		/// <summary>Keeps the object out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab (GameObject go)
		{
			scene.Remove (go);
			go.inScene = false;
			return go;
		}

		/// <summary>Clears the scene but for DontDestroyOnLoad objects; Awake waits for EndScene.</summary>
		public static void BeginScene (string name)
		{
			foreach (GameObject go in scene.ToArray ())
				if (!go.keep)
					Object.Destroy (go);
			requestedLevel = null;
			Application.loadedLevelName = name;
			loading = true;
		}

		public static void EndScene ()
		{
			loading = false;
			foreach (GameObject go in scene.ToArray ())
				go.AwakeAll ();
		}

		/// <summary>Everything back to a new start: no scene, no saves, time 0.</summary>
		public static void Reset ()
		{
			foreach (GameObject go in scene.ToArray ())
				Object.Destroy (go);
			PlayerPrefs.saved.Clear ();
			fingers.Clear ();
			coroutines.Clear ();
			drawn.Clear ();
			events.Clear ();
			requestedLevel = null;
			Time.time = 0;
			Time.timeScale = 1;
			key = KeyCode.None;
			click = null;
		}

		static List<MonoBehaviour> Live ()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject go in scene.ToArray ())
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						live.Add ((MonoBehaviour)c);
			return live;
		}

		static bool Runs (MonoBehaviour b)
		{
			return b && b.enabled && b.awoken && b.gameObject.activeSelf && b.gameObject.inScene;
		}

		/// <summary>One frame of 1/30 s: Start where due, Update, coroutines, then OnGUI.</summary>
		public static void Frame ()
		{
			Time.deltaTime = Time.timeScale / 30f;
			Time.time += Time.deltaTime;
			Input.touches = new List<Touch> (fingers.Values).ToArray ();
			drawn.Clear ();
			List<MonoBehaviour> live = Live ();
			foreach (MonoBehaviour b in live)
				if (Runs (b) && !b.started) {
					b.started = true;
					b.Send ("Start");
				}
			foreach (MonoBehaviour b in live)
				if (Runs (b) && b.started)
					b.Send ("Update");
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> r in coroutines.ToArray ())
				if (!r.Key || !r.Value.MoveNext ())
					coroutines.Remove (r);
			foreach (MonoBehaviour b in live)
				if (Runs (b) && b.started)
					b.Send ("OnGUI");
			foreach (GameObject go in scene)
				foreach (Component c in go.components)
					if (c is GUITexture && ((GUITexture)c).enabled && go.activeSelf)
						drawn.Add ("overlay " + ((GUITexture)c).texture.name);
			foreach (Touch t in Input.touches)
				if (t.phase == TouchPhase.Ended)
					fingers.Remove (t.fingerId);
				else
					fingers [t.fingerId] = new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary };
			key = KeyCode.None;
			click = null;
		}
	}
}
