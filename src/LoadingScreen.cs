/*
 * Keeps one full-screen texture overlay alive across scene loads. Menus call show before loading a
 * level, and the surviving instance's Update hides the overlay again once no level is loading.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour
{
		public Texture2D texture;
		static LoadingScreen instance;
		
		void Awake ()
		{
				// A second copy destroys itself and hides the surviving overlay, so only the first
				// instance ever owns the texture.
				if (instance) {
						Destroy (gameObject);
						hide ();
						return;
				}
		
				instance = this;
				gameObject.AddComponent<GUITexture> ().enabled = false;
				guiTexture.texture = texture;
				transform.position = new Vector3 (.5f, .5f, 1);
				DontDestroyOnLoad (this);
				
		}
		
		void Update ()
		{
				if (!Application.isLoadingLevel)
						hide ();
		}
		
		public static void show ()
		{
				if (!InstanceExists ())
						return;
		
				instance.guiTexture.enabled = true;
				
		}
		
		public static void hide ()
		{
				if (!InstanceExists ())
						return;
		
				instance.guiTexture.enabled = false;
				
		}
		
		static bool InstanceExists ()
		{
				if (!instance)
						return false;
				
				return true;
		}
}
