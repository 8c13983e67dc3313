/*
 * Stand-in for the Unity engine: the built-in components the scripts use. No physics or audio runs;
 * the values are only kept.
 */
namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material[] materials { get; set; } = { new Material () };
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1, pitch = 1;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class WheelCollider : Component
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
	}

	public class Collision
	{
		public Collision (GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public Font font;
	}
}

namespace UnityEngine.EventSystems
{
	// uGUI's input hub; the namespace is all the scripts name.
	public class EventSystem : MonoBehaviour
	{
	}
}
