/*
 * Runs a car showroom. Start scales Inspector sizes from an 800x480 reference into fixed rects,
 * Update spins five car objects and moves only the selected one to a display point, and OnGUI
 * draws cash, arrow, buy, link, rate and start buttons. The static selectedCar and the carState
 * field tie these together: the arrows change selectedCar and reload carState from the PlayerPrefs
 * key "car"+index, buying sets that key after spending cash, and Start loads the game scene only
 * when carState is 1.
 */
using UnityEngine;

public class NewMenu : MonoBehaviour {
    public static bool soundState = true;
    public static float scrWidth = 800, scrHeight = 480;
    Rect cCameraPosition;
    public float cCameraWidth = 70, cCameraHeight = 70;

    Rect buyButtonRect;
    public float buyButtonWidth, buyButtonHeight;
    public Texture2D buyButtonOpen, buyButtonClose;

	public GUIStyle buyButtonStyle;

    Rect uPos;
    Rect dPos;
    Rect lPos;
    Rect rPos;
    Rect sPos;

    public float udWidth;
    public float udHeight;

    public float sWidth;
    public float sHeight;

    public GUIStyle gsU;
    public GUIStyle gsD;
    public GUIStyle gsL;
    public GUIStyle gsR;
    public GUIStyle gsS;

    public float udoWidth;
    public float udoHeight;

    public float lrWidth;
    public float lrHeight;

    /// <summary>
    /// 1 means the shown car is owned, so the buy button shows the open texture and Start works.
    /// Any other value, including the 0 that GetInt returns for an unset key, shows the price.
    /// </summary>
    int carState = 1;

    public GameObject car1, car2, car3, car4, car5;

    /// <summary>
    /// Static, so it outlives scene loads. It must stay within 0-4 to index carPrice and to place a
    /// car in Update.
    /// </summary>
    public static int selectedCar;
    float screenWidth=800, screenHeight=480;

    Vector3 activePos = new Vector3(-19.20392f, 0, 1.4f);
    Vector3 nactivePos = new Vector3(0, 0, 0);

    /// <summary>
    /// Identity map from position to car index, read by arrow navigation, so reordering it changes
    /// the browse order.
    /// </summary>
    int[] selectedCarNum = { 0, 1, 2, 3, 4 };
    int carCount = 5;

    public float startWidth;
    public float startHeight;

    int cash;

    string soundStr = "+More Games";

    int usttenBosluk = 20;

    public int[] carPrice = { 0, 1000, 2000, 3000, 4000 };

	MyHelper myHelper = new MyHelper();
	
	// Use this for initialization
	void Start () {
		buyButtonStyle.normal.background = buyButtonOpen;
		
		cash = myHelper.getCash ();
		
		// Car 0 is marked owned on every start, so at least one car can always be played.
		PlayerPrefs.SetInt("car0", 1);

        // GetInt returns 0 for a missing key, so this writes only on first run or when 0 was
        // stored.
        if (PlayerPrefs.GetInt(MyHelper.gameName + "1") == 0)
        {
            PlayerPrefs.SetInt(MyHelper.gameName+"1", 4);
        }

        gsL.fontSize = Screen.height / 10;
        gsR.fontSize = Screen.height / 10;
        gsS.fontSize = Screen.height / 10;

        buyButtonStyle.fontSize = Screen.height / 30;

        startWidth *= Screen.width / scrWidth;
        startHeight *= Screen.height / scrHeight;

        udWidth *= Screen.width / screenWidth;
        udHeight *= Screen.height / screenHeight;
        udoWidth *=	Screen.width/screenWidth;
		udoHeight *=Screen.height/screenHeight;
		
		lrWidth*=Screen.width/screenWidth;
        lrHeight *= Screen.height / screenHeight;

        sWidth *= Screen.width / screenWidth;
        sHeight *= Screen.height / screenHeight;

		buyButtonWidth*=Screen.width/screenWidth;
		buyButtonHeight*=Screen.height/screenHeight;

        cCameraWidth = cCameraWidth * Screen.width / scrWidth;
        cCameraHeight = cCameraHeight * Screen.height / scrHeight;
        cCameraPosition = new Rect(10, 10, cCameraWidth, cCameraHeight);

        uPos = new Rect(10, (Screen.height - udHeight) / 2, udWidth, udHeight);
        // Inset from the right edge by one and a half udoWidth plus 10 pixels, while its size
        // comes from udWidth and udHeight.
        dPos = new Rect(Screen.width - udoWidth * 3 / 2-10, (Screen.height - udHeight) / 2, udWidth,udHeight);

        // The link and rate buttons sit on the bottom edge on either side of centre, leaving a gap
        // of half sWidth between them.
        lPos = new Rect(Screen.width / 2 - sWidth / 4 - lrWidth, Screen.height - lrHeight, lrWidth, lrHeight);
        rPos = new Rect(Screen.width / 2 + sWidth / 4, Screen.height - lrHeight, lrWidth, lrHeight);

        sPos = new Rect(Screen.width / 2 - sWidth / 2, Screen.height - sHeight, sWidth, sHeight);

        buyButtonRect = new Rect(Screen.width / 2 - buyButtonWidth / 2, buyButtonHeight/4, buyButtonWidth, buyButtonHeight);
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }

        // Adds 20 degrees per second to each car's yaw and keeps its x and z tilt.
        car1.transform.rotation = Quaternion.Euler(car1.transform.rotation.eulerAngles.x,Time.deltaTime*20+car1.transform.rotation.eulerAngles.y, car1.transform.rotation.eulerAngles.z);
        car2.transform.rotation = Quaternion.Euler(car2.transform.rotation.eulerAngles.x, Time.deltaTime * 20 + car2.transform.rotation.eulerAngles.y, car2.transform.rotation.eulerAngles.z);
        car3.transform.rotation = Quaternion.Euler(car3.transform.rotation.eulerAngles.x, Time.deltaTime * 20 + car3.transform.rotation.eulerAngles.y, car3.transform.rotation.eulerAngles.z);
        car4.transform.rotation = Quaternion.Euler(car4.transform.rotation.eulerAngles.x, Time.deltaTime * 20 + car4.transform.rotation.eulerAngles.y, car4.transform.rotation.eulerAngles.z);
        car5.transform.rotation = Quaternion.Euler(car5.transform.rotation.eulerAngles.x, Time.deltaTime * 20 + car5.transform.rotation.eulerAngles.y, car5.transform.rotation.eulerAngles.z);

        // Each branch puts the chosen car at activePos and parks the other four at the origin. A
        // selectedCar outside 0-4 leaves all positions unchanged.
        if (selectedCar == 0)
        {
            car1.transform.position = activePos;
            car2.transform.position = nactivePos;
            car3.transform.position = nactivePos;
            car4.transform.position = nactivePos;
            car5.transform.position = nactivePos;
        }

        if (selectedCar == 1)
        {
            car1.transform.position = nactivePos;
            car2.transform.position = activePos;
            car3.transform.position = nactivePos;
            car4.transform.position = nactivePos;
            car5.transform.position = nactivePos;
        }

        if (selectedCar == 2)
        {
            car1.transform.position = nactivePos;
            car2.transform.position = nactivePos;
            car3.transform.position = activePos;
            car4.transform.position = nactivePos;
            car5.transform.position = nactivePos;
        }

        if (selectedCar == 3)
        {
            car1.transform.position = nactivePos;
            car2.transform.position = nactivePos;
            car3.transform.position = nactivePos;
            car4.transform.position = activePos;
            car5.transform.position = nactivePos;
        }

        if (selectedCar == 4)
        {
            car1.transform.position = nactivePos;
            car2.transform.position = nactivePos;
            car3.transform.position = nactivePos;
            car4.transform.position = nactivePos;
            car5.transform.position = activePos;
        }
    }

    void OnGUI()
    {
        if (carState == 1)
        {
			buyButtonStyle.normal.background = buyButtonOpen;
			if (GUI.Button (buyButtonRect,string.Empty,buyButtonStyle)) {
			}
        }
        else
        {
			buyButtonStyle.normal.background = buyButtonClose;
			// Replaces the font size set in Start while a price is shown, and it is not restored
			// for owned cars.
			buyButtonStyle.fontSize = Screen.width/20;
			if (GUI.Button (buyButtonRect, string.Empty + carPrice [selectedCar], buyButtonStyle)) {
				// Cash must cover the price: with 1000 cash, a 1000 car can be bought.
				if(cash>=carPrice[selectedCar])
				{
					PlayerPrefs.SetInt("car"+selectedCar,1);

                    // Passes the negated price, then reads cash back through getCash, so the label
                    // shows the stored amount rather than a local subtraction.
                    myHelper.setCash(-carPrice[selectedCar]);
					
                    cash = myHelper.getCash();
					
					carState=1;
				}
			}
        }
		// Set on every OnGUI pass, so the height/10 size from Start never shows. The link button
		// below also uses gsL.
		gsL.fontSize = Screen.width/20;
		GUI.Label (cCameraPosition, string.Empty + cash,gsL);

        if (GUI.Button(dPos, string.Empty, gsD))
        {
            // Wraps forward: from car 4, (4+1) % 5 gives car 0.
            selectedCar = selectedCarNum[(selectedCar + 1) % carCount];
            carState = PlayerPrefs.GetInt("car" + selectedCar);
        }

        if (GUI.Button(uPos, string.Empty, gsU))
        {          
            if (selectedCar == 0)
            {
                // Wraps backward: from car 0 it goes to car 4.
                selectedCar = selectedCarNum[carCount - 1];
            }
            else
            {
                selectedCar = selectedCarNum[selectedCar - 1];
            }
            carState = PlayerPrefs.GetInt("car" + selectedCar);
        }

        if (GUI.Button(lPos, soundStr, gsL))
        {
			string sakaWebAdress = "http://games.example/reklam5.html";
			Application.OpenURL(sakaWebAdress);
        }

        if (GUI.Button(rPos, "Rate", gsR))
        {
			string rateLink = "market://details?id=com.exampledev.sportcarpark";
			Application.OpenURL(rateLink);
        }

        if( GUI.Button (sPos, "Start", gsS))
        {
            // Only an owned car starts the game. Otherwise the click does nothing.
            if ((carState == 1))
            {
                UIControl.carNumber = selectedCar;
                Application.LoadLevel(1);
            }   
        }
    }
}
