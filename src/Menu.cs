/*
 * Seeds PlayerPrefs keys "1" through "100" with fixed integers every time this menu starts, then
 * sizes and stacks three IMGUI buttons (Start, Rate, Quit) from an 800x480 reference layout. The
 * button rects are computed once in Start, so OnGUI draws them at positions fixed for the screen
 * size at launch. Start loads build scene 1, Rate opens the store rating page, and Quit or the
 * Escape key closes the application.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
    public static bool soundState = true;
    /// <summary>
    /// Static reference resolution: Inspector sizes are treated as if authored for this screen and
    /// multiplied by the real-to-reference ratio.
    /// </summary>
    public static float scrWidth=800, scrHeight=480;
    public float startWidth;
    public float startHeight;
    Rect startPosition;
    public float rateWidth;
    public float rateHeight;
    Rect ratePosition;
    public float soundWidth;
    public float soundHeight;
    Rect soundPosition;
    public float quitWidth;
    public float quitHeight;
    Rect quitPosition;
    public GUIStyle gsButton;

    void Start()
    {
        // These writes are unconditional, so any value stored under these keys is reset on every
        // visit to this scene. Keys 41-60 and 81-100 repeat the values of 1-20, and 61-80 repeat
        // those of 21-40.
        PlayerPrefs.SetInt("1", 50);
        PlayerPrefs.SetInt("2", 50);
        PlayerPrefs.SetInt("3", 50);
        PlayerPrefs.SetInt("4", 50);
        PlayerPrefs.SetInt("5", 55);
        PlayerPrefs.SetInt("6", 60);
        PlayerPrefs.SetInt("7", 70);
        PlayerPrefs.SetInt("8", 70);
        PlayerPrefs.SetInt("9", 75);
        PlayerPrefs.SetInt("10", 80);
        PlayerPrefs.SetInt("11", 85);
        PlayerPrefs.SetInt("12", 85);
        PlayerPrefs.SetInt("13", 95);
        PlayerPrefs.SetInt("14", 50);
        PlayerPrefs.SetInt("15", 75);
        PlayerPrefs.SetInt("16", 60);
        PlayerPrefs.SetInt("17", 75);
        PlayerPrefs.SetInt("18", 85);
        PlayerPrefs.SetInt("19", 80);
        PlayerPrefs.SetInt("20", 80);

        PlayerPrefs.SetInt("21", 80);
        PlayerPrefs.SetInt("22", 90);
        PlayerPrefs.SetInt("22", 80);
        PlayerPrefs.SetInt("23", 90);
        PlayerPrefs.SetInt("24", 100);
        PlayerPrefs.SetInt("25", 80);
        PlayerPrefs.SetInt("26", 80);
        PlayerPrefs.SetInt("27", 100);
        PlayerPrefs.SetInt("28", 100);
        PlayerPrefs.SetInt("29", 110);
        PlayerPrefs.SetInt("30", 150);
        PlayerPrefs.SetInt("31", 150);
        PlayerPrefs.SetInt("32", 150);
        PlayerPrefs.SetInt("33", 150);
        PlayerPrefs.SetInt("34", 150);
        PlayerPrefs.SetInt("35", 150);
        PlayerPrefs.SetInt("36", 150);
        PlayerPrefs.SetInt("37", 150);
        PlayerPrefs.SetInt("38", 150);
        PlayerPrefs.SetInt("39", 150);
        PlayerPrefs.SetInt("40", 150);

        PlayerPrefs.SetInt("41", 50);
        PlayerPrefs.SetInt("42", 50);
        PlayerPrefs.SetInt("43", 50);
        PlayerPrefs.SetInt("44", 50);
        PlayerPrefs.SetInt("45", 55);
        PlayerPrefs.SetInt("46", 60);
        PlayerPrefs.SetInt("47", 70);
        PlayerPrefs.SetInt("48", 70);
        PlayerPrefs.SetInt("49", 75);
        PlayerPrefs.SetInt("50", 80);
        PlayerPrefs.SetInt("51", 85);
        PlayerPrefs.SetInt("52", 85);
        PlayerPrefs.SetInt("53", 95);
        PlayerPrefs.SetInt("54", 50);
        PlayerPrefs.SetInt("55", 75);
        PlayerPrefs.SetInt("56", 60);
        PlayerPrefs.SetInt("57", 75);
        PlayerPrefs.SetInt("58", 85);
        PlayerPrefs.SetInt("59", 80);
        PlayerPrefs.SetInt("60", 80);

        PlayerPrefs.SetInt("61", 80);
        PlayerPrefs.SetInt("62", 90);
        PlayerPrefs.SetInt("62", 80);
        PlayerPrefs.SetInt("63", 90);
        PlayerPrefs.SetInt("64", 100);
        PlayerPrefs.SetInt("65", 80);
        PlayerPrefs.SetInt("66", 80);
        PlayerPrefs.SetInt("67", 100);
        PlayerPrefs.SetInt("68", 100);
        PlayerPrefs.SetInt("69", 110);
        PlayerPrefs.SetInt("70", 150);
        PlayerPrefs.SetInt("71", 150);
        PlayerPrefs.SetInt("72", 150);
        PlayerPrefs.SetInt("73", 150);
        PlayerPrefs.SetInt("74", 150);
        PlayerPrefs.SetInt("75", 150);
        PlayerPrefs.SetInt("76", 150);
        PlayerPrefs.SetInt("77", 150);
        PlayerPrefs.SetInt("78", 150);
        PlayerPrefs.SetInt("79", 150);
        PlayerPrefs.SetInt("80", 150);

        PlayerPrefs.SetInt("81", 50);
        PlayerPrefs.SetInt("82", 50);
        PlayerPrefs.SetInt("83", 50);
        PlayerPrefs.SetInt("84", 50);
        PlayerPrefs.SetInt("85", 55);
        PlayerPrefs.SetInt("86", 60);
        PlayerPrefs.SetInt("87", 70);
        PlayerPrefs.SetInt("88", 70);
        PlayerPrefs.SetInt("89", 75);
        PlayerPrefs.SetInt("90", 80);
        PlayerPrefs.SetInt("91", 85);
        PlayerPrefs.SetInt("92", 85);
        PlayerPrefs.SetInt("93", 95);
        PlayerPrefs.SetInt("94", 50);
        PlayerPrefs.SetInt("95", 75);
        PlayerPrefs.SetInt("96", 60);
        PlayerPrefs.SetInt("97", 75);
        PlayerPrefs.SetInt("98", 85);
        PlayerPrefs.SetInt("99", 80);
        PlayerPrefs.SetInt("100", 80);

        // Screen.width is an int but scrWidth is a float, so this is a true ratio: on a 1600x960
        // screen both factors are 2, and a 100x40 button becomes 200x80.
        startWidth *= Screen.width / scrWidth;
        startHeight *= Screen.height / scrHeight;
        startPosition = new Rect(Screen.width / 3 * 2.1f, 40+Screen.height / 2 - 2 * startHeight, startWidth, startHeight);

        rateWidth *= Screen.width / scrWidth;
        rateHeight *= Screen.height / scrHeight;
        // Rate's top is one height above the same line, plus 4, so with equal heights it begins 4
        // pixels under Start's bottom.
        ratePosition = new Rect(Screen.width / 3 * 2.1f, 40+Screen.height / 2 - 1 * rateHeight + 4, rateWidth, rateHeight);

        quitWidth *= Screen.width / scrWidth;
        quitHeight *= Screen.height / scrHeight;
        // Quit begins 8 pixels below the line, 4 pixels under Rate's bottom when the heights
        // match.
        quitPosition = new Rect(Screen.width / 3 * 2.1f, 40+Screen.height / 2 + 8, quitWidth, quitHeight);

    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the key is held. On Android the back key arrives as
        // Escape.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    void OnGUI()
    {
        // GUI.Button returns true only on the event pass that completes the click, so each action
        // fires once per click even though OnGUI runs several times a frame.
        if (GUI.Button(startPosition, "Start", gsButton))
        {
            // Loads by build index, so the scene order in the build settings decides what plays.
            Application.LoadLevel(1);
        }

        if (GUI.Button(ratePosition, "Rate", gsButton))
        {
            string rateLink = "market://details?id=com.examplestudio.newcarparking";
            Application.OpenURL(rateLink);
        }
        if (GUI.Button(quitPosition, "Quit", gsButton))
        {
            Application.Quit();
        }
    }


}
