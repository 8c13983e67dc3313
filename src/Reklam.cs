/*
 * Draws a title label and a row of three image buttons in the bottom-left corner, each opening an
 * external store or web page. Button size scales from NewMenu's 800x480 reference.
 */
using UnityEngine;

public class Reklam : MonoBehaviour {
    public string ad1Str;

    Rect ad1Pos, ad2Pos, ad3Pos,yazi;

    float adWidth = 88, adHeight = 88;

    public GUIStyle gs1, gs2, gs3, gs4;

    public Texture2D ad1Texture, ad2Texture, ad3Texture;

    // Use this for initialization
    void Start () {
        adWidth *= Screen.width / NewMenu.scrWidth;
        adHeight *= Screen.height / NewMenu.scrHeight;

        // The buttons share one scaled size and are spaced with 3-pixel gaps from x = 10: at size
        // 88 they start at 10, 101 and 192.
        ad1Pos = new Rect(10, Screen.height - adHeight - 5, adWidth, adHeight);
        ad2Pos = new Rect(10+adWidth+3, Screen.height - adHeight - 5, adWidth, adHeight);
		yazi =new Rect (0,0, Screen.height/4, Screen.width*3/4);
		ad3Pos = new Rect (10+2*adWidth+6,Screen.height - adHeight - 5, adWidth, adHeight);
        // Each style's background becomes its texture, so the empty-label buttons show only the
        // image.
        gs1.normal.background = ad1Texture;
        gs2.normal.background = ad2Texture;
		gs3.normal.background = ad3Texture;

		gs4.fontSize = Screen.width/10;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
		GUI.Label (yazi, "Car \nPark",gs4);
		
		if(GUI.Button(ad1Pos,string.Empty,gs1))
        {
            string  link="market://details?id=com.exampleperson.carparking";
            Application.OpenURL(link);
        }

        if (GUI.Button(ad2Pos, string.Empty, gs2))
        {
            string  link="market://details?id=com.examplestudio.carparking";
            Application.OpenURL(link);
        }
		if (GUI.Button(ad3Pos, string.Empty, gs3))
		{
			string  link="http://games.example/reklam2.html";
			Application.OpenURL(link);
		}
    }
}
