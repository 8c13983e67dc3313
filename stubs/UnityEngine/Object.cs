/*
 * Stand-in for the Unity engine: objects, components and the scene that holds them.
 * No renderer, no physics; messages (Awake, Start, Update, OnGUI, ...) are found by name, as Unity does.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string ownName;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		// The scripts copy whole prefabs, so only GameObjects are copied here.
		public static Object Instantiate (Object original)
		{
			GameObject source = (GameObject)original;
			// The copy is always active and its components are shallow MemberwiseClone copies. A
			// clone of an inactive prefab therefore starts active, and reference fields keep
			// pointing at the source's objects. Unity keeps the active state and remaps references
			// inside the copied hierarchy.
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.Attach (c.CloneFor (copy));
			copy.AwakeAll ();
			return copy;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate (original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object o)
		{
			GameObject go = o as GameObject;
			// Destruction happens at once and no OnDestroy is sent, where Unity waits until the
			// end of the current frame and then calls OnDestroy.
			if (go != null) {
				go.destroyed = true;
				Host.scene.Remove (go);
				foreach (Component c in go.components)
					c.destroyed = true;
			} else {
				o.destroyed = true;
				((Component)o).gameObject.components.Remove ((Component)o);
			}
		}

		public static void DontDestroyOnLoad (Object o)
		{
			(o as GameObject ?? ((Component)o).gameObject).keep = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Light light { get { return GetComponent<Light> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component CloneFor (GameObject owner)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}

		internal bool Send (string method, params object[] args)
		{
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try {
				m.Invoke (this, m.GetParameters ().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			}
			return true;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Host.coroutines.Add (new KeyValuePair<MonoBehaviour, IEnumerator> (this, routine));
			return new Coroutine ();
		}
	}

	public class Coroutine
	{
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keep, inScene = true;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = (Transform)Attach (new Transform ());
			Host.scene.Add (this);
		}

		internal Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// Unity calls Awake once the object is live in the scene and active.
		internal void AwakeAll ()
		{
			if (!inScene || !activeSelf || Host.loading)
				return;
			foreach (Component c in components.ToArray ())
				if (!c.awoken && !c.destroyed) {
					c.awoken = true;
					c.Send ("Awake");
				}
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			foreach (FieldInfo f in typeof(T).GetFields ())
				if (f.FieldType == typeof(GUIStyle) && f.GetValue (c) == null)
					f.SetValue (c, new GUIStyle ());
			Attach (c);
			AwakeAll ();
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.FindAll (c => c is T).ConvertAll (c => (T)c).ToArray ();
		}

		public Component GetComponent (Type type)
		{
			return components.Find (c => type.IsInstanceOfType (c));
		}

		public void SetActive (bool value)
		{
			// Only Awake is sent here on activation, while Unity also sends OnEnable and
			// OnDisable.
			activeSelf = value;
			AwakeAll ();
		}

		public static GameObject Find (string name)
		{
			return Host.scene.Find (g => g.activeSelf && g.name == name);
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		public void SendMessage (string methodName, object value)
		{
			// A message with no receiver is dropped silently, while Unity's default options log an
			// error.
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour)
					c.Send (methodName, value);
		}
	}

	public enum Space
	{
		World,
		Self
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Scene objects have no parents here, so local and world rotation are one.
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public void Rotate (Vector3 eulers)
		{
			Rotate (eulers, Space.Self);
		}

		public void Rotate (Vector3 eulers, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler (eulers.x, eulers.y, eulers.z);
			rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			float flat = (float)Math.Sqrt (d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler (-Mathf.Atan2 (d.y, flat) * Mathf.Rad2Deg, Mathf.Atan2 (d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}
}
