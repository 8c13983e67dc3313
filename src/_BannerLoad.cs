/*
 * Holds a static flag shared by every scene, reset to false whenever this component starts.
 */
using UnityEngine;

public class _BannerLoad : MonoBehaviour {

    public static bool state = false;

	// Use this for initialization
	void Start () {
        state = false;
	}
}
