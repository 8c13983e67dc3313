/*
 * Runs one parking level. Start reads the level number, its stored state and its time limit from
 * PlayerPrefs, sets the sound volumes, scales the GUI rectangles to the screen and may preload an
 * interstitial ad. Update counts the remaining seconds down and calls FinishControl, which flags
 * the level complete once the car rests close enough to the park target. When EndGameState is set,
 * OnGUI draws the end panel. On success it awards stars once through setLevelInfo and offers next,
 * home and level-list buttons; on failure it offers retry, home and level-list buttons. A static
 * counter that outlives scene loads spreads the ad calls over consecutive level ends.
 */
using UnityEngine;
using System.Collections;

public class GameControl : MonoBehaviour
{
#region FIELDS
	/// <summary>
	/// Largest allowed gap between car and park on each of the x and z axes, checked separately, so
	/// the target area is a square rather than a circle.
	/// </summary>
	public float proxDegree = 0.8f;
	private Transform carBody;
	private Transform car;
	private Transform park;
	private float startTime;
	/// <summary>
	/// Seconds left on the clock and shown in the time button; frozen once EndGameState is set, so
	/// the star rating uses the value at the moment the level ended.
	/// </summary>
	private int rTime;
	/// <summary>
	/// Time limit of the current level in whole seconds, read in Start; also the base of the one-,
	/// two- and three-star thresholds in OnGUI.
	/// </summary>
	private int topTime;
	private float timer;
	public float timeWidth = 70f;
	public float timeHeight = 70f;
	public Texture2D textureTime;
	public Texture2D textureStar1;
	public Texture2D textureStar2;
	public Texture2D textureStar3;
	public Texture2D textureHome;
	public Texture2D textureLevels;
	public Texture2D textureNext;
	public Texture2D textureRestart;
	public Font fontPricedown;

	public GUIStyle gsTime;
	public GUIStyle gsHome;
	public GUIStyle gsRestart;
	public GUIStyle gsNext;
	public GUIStyle gsLevels;
	public GUIStyle gsStar1;
	public GUIStyle gsStar2;
	public GUIStyle gsStar3;
	public GUIStyle gsTry;

	public float homeWidth = 80f;
	public float homeHeight = 80f;
	public float restartWidth = 80f;
	public float restartHeight = 80f;
	public float nextWidth = 80f;
	public float nextHeight = 80f;
	public float levelsWidth = 80f;
	public float levelsHeight = 80f;
	public Texture2D egBackgroundTexture;
	private float egBackgroundWidth = 360f;
	private float egBackgroundHeight = 230f;
	public float starWidth = 129f;
	public float starHeight = 40f;


	private Rect timePosition;
	private Rect homePosition;
	private Rect restartPosition;
	private Rect nextPosition;
	private Rect levelsPosition;
	private Rect egBackgroundPosition;
	private Rect starPosition;


	/// <summary>
	/// Static, so these flags survive a scene load; Start clears both, so every level begins in
	/// play.
	/// </summary>
	public static bool EndGameState = false;
	public static bool IsComplete = false;
	bool StateNext;

	public static bool ReklamLoad = false;
	/// <summary>
	/// Static and never reset by Start, so it counts level ends across scenes: the Start after it
	/// reaches 1 preloads the interstitial, 2 shows it, the Start after 3 preloads the other
	/// network's ad, and 4 shows it and resets to 0.
	/// </summary>
	private static int reklamCountNew;
	/// <summary>
	/// OnGUI runs several times per frame, so this flag makes each level end advance the ad counter
	/// only once.
	/// </summary>
	bool reklamContEs = false;

	static bool bannerLoadCont = false;
	GameObject CrashSound;

	/// <summary>
	/// Lets setLevelInfo run only once per end screen, even though OnGUI keeps redrawing the panel.
	/// </summary>
	private bool levelInfoState = true;
	private bool soundState;
#endregion

#region private values
	string gameName;
	int _currentLevel;
	int _nextLevel;
	/// <summary>
	/// Stored level states: 0 never reached, 1 to 3 stars earned, 4 unlocked but not yet scored.
	/// </summary>
	int _currentLevelState;
	int _nextLevelState;
	/// <summary>
	/// Set only by loadAds, so it stays null in scenes whose Start did not preload an ad.
	/// </summary>
	GoogleMobileAds.Api.InterstitialAd reklamObjesi;
#endregion
	/// <summary>
	/// Font sizes follow screen width with integer division, e.g. 1000 px wide gives a time font of
	/// 40 and a try-again font of 66.
	/// </summary>
	void GuiStyleConfig(){
		gsTime.normal.background = textureTime;
		gsTime.fontSize = Screen.width / 25;
		gsTime.font = fontPricedown;
		gsTime.alignment = TextAnchor.MiddleRight;
		gsTime.normal.textColor = Color.white;

		gsHome.normal.background = textureHome;
		gsRestart.normal.background = textureRestart;
		gsLevels.normal.background = textureLevels;
		gsNext.normal.background = textureNext;

		gsStar1.normal.background = textureStar1;
		gsStar2.normal.background = textureStar2;
		gsStar3.normal.background = textureStar3;

		gsTry.font = fontPricedown;
		gsTry.alignment = TextAnchor.MiddleCenter;
		gsTry.normal.textColor = Color.black;
		gsTry.fontSize = Screen.width / 15;

	}
	/// <summary>
	/// Loading is asynchronous, so this polls IsLoaded once per frame and shows the ad only after
	/// it is ready.
	/// </summary>
	IEnumerator ReklamiGoster()
	{
		while (!reklamObjesi.IsLoaded())
		{
			yield return null;
		}
		reklamObjesi.Show();
	}
	/// <summary>
	/// The ad object is created in this scene's Start only when the counter was 1, and that level's
	/// end raises the counter to 2 and calls this, so the preload and the show fall in the same
	/// scene.
	/// </summary>
	public void showAds()
	{
		if (reklamObjesi != null)
		{
			StartCoroutine(ReklamiGoster());
		}
	}
	public void loadAds()
	{
		reklamObjesi = new GoogleMobileAds.Api.InterstitialAd("YOUR_AD_UNIT_ID");
		GoogleMobileAds.Api.AdRequest adRequest = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		// Load the interstitial with the request.
		reklamObjesi.LoadAd(adRequest);
	}
	
	void Start () {
		
		
		car = MyGameHelper.Car.transform;
		park = MyGameHelper.Park.transform;
		CrashSound = MyGameHelper.CrashSound;
		soundState =MyGameHelper.sounState;
		
		gameName = MyHelper.gameName;
		_currentLevel = 	PlayerPrefs.GetInt (MyHelper.gameCurrent);
		_nextLevel = 		_currentLevel + 1;
		_currentLevelState = PlayerPrefs.GetInt (gameName + _currentLevel);
		_nextLevelState =  	PlayerPrefs.GetInt (gameName + _nextLevel);
		
		
		topTime = PlayerPrefs.GetInt (MyHelper.gameTime + "" + _currentLevel);
		
		levelInfoState = true;
		reklamContEs = false;
		GuiStyleConfig ();
		// Any exception from the ad SDKs is swallowed, so the sound and layout setup below still
		// runs.
		try{
			if (reklamCountNew ==1) {
				loadAds();
			}
			else if(reklamCountNew ==3){
				StartApp.StartAppWrapper.loadAd();
			}
		} catch{

		}
		
		if (soundState) {
			MyGameHelper.GameSound.transform.audio.volume = 1;
			CrashSound.transform.audio.volume = 1;
		} else {
			MyGameHelper.GameSound.transform.audio.volume = 0;
			CrashSound.transform.audio.volume = 0;
		}
		
		

		// Clears the static flags left over from the previous level and starts the countdown from
		// now.
		EndGameState = false;
		IsComplete = false;
		startTime = Time.time;
		
		
		// Multiplies before dividing, so the result stays fractional: for example 70 * 1280 / 640
		// gives 140.
		timeWidth = timeWidth * Screen.width/MyGameHelper.scrWidth;
		timeHeight = timeHeight * Screen.height/MyGameHelper.scrHeight;

		timePosition = new Rect (((Screen.width) - timeWidth) / 2f, 7f, (timeWidth+30f),(timeHeight+30f));
		
		homeWidth = homeWidth * Screen.width/MyGameHelper.scrWidth;
		homeHeight = homeHeight * Screen.height/MyGameHelper.scrHeight;
		nextWidth = nextWidth * Screen.width/MyGameHelper.scrWidth;
		nextHeight = nextHeight * Screen.height/MyGameHelper.scrHeight;
		restartWidth = restartWidth * Screen.width/MyGameHelper.scrWidth;
		restartHeight = restartHeight * Screen.height/MyGameHelper.scrHeight;
		levelsWidth = levelsWidth * Screen.width/MyGameHelper.scrWidth;
		levelsHeight = levelsHeight * Screen.height/MyGameHelper.scrHeight;
		
		
		egBackgroundWidth = egBackgroundWidth * Screen.width/MyGameHelper.scrWidth;
		egBackgroundHeight = egBackgroundHeight * Screen.height/MyGameHelper.scrHeight;
		
		starWidth = starWidth * Screen.width/MyGameHelper.scrWidth;
		starHeight = starHeight * Screen.height/MyGameHelper.scrHeight;

		// Centred, shifted 5 px right, and made one home-button height taller to fit the second
		// button row.
		egBackgroundPosition = new Rect (Screen.width / 2 - (egBackgroundWidth / 2f)+5f, Screen.height / 2 - egBackgroundHeight / 2f, egBackgroundWidth, egBackgroundHeight+homeHeight);
		starPosition = new Rect (Screen.width / 2 - (starWidth/2f), Screen.height / 2 - 1.7f * starHeight, starWidth, starHeight);

		
		// All three rows start from the screen centre minus half the four buttons' total width.
		// The next/restart button is drawn at twice its base size, and home and levels sit stacked
		// in one column to its right, 6 px apart.
		restartPosition = new Rect (homeHeight/2f + (Screen.width) / 2 - (homeWidth + restartWidth + nextWidth + levelsWidth) / 2f, Screen.height / 2, 2f*restartWidth, 2f*restartHeight+6f);
		homePosition = new Rect(homeHeight/2f + (Screen.width) / 2 - (homeWidth + restartWidth + nextWidth + levelsWidth) / 2f + homeWidth + levelsWidth+6f, Screen.height / 2, homeWidth, homeHeight);
		levelsPosition = new Rect(homeHeight/2f + (Screen.width) / 2 - (homeWidth + restartWidth + nextWidth + levelsWidth) / 2f + homeWidth+levelsWidth+6f,  (Screen.height / 2 +homeHeight+6f), homeWidth, homeHeight);
	}
	void Update () {
		
		if (Input.GetKey (KeyCode.Escape)) {
			// Escape loads scene 1, the same scene the levels button opens.
			Application.LoadLevel (1);		
		}
		
		timer += Time.deltaTime;
		if (!EndGameState) {
			// Whole seconds elapsed are subtracted from the limit, e.g. a limit of 60 after 12.7 s
			// leaves 48.
			rTime = topTime - (int)(Time.time - startTime);
		}
		// Running out of time ends the level as a failure, and the clock shows 0.
		if (rTime < 0) {
			EndGameState = true;
			IsComplete = false;
			rTime = 0;
		}

		FinishControl ();

	}
	/// <summary>
	/// A level counts as complete when the car is within proxDegree of the park on both x and z,
	/// moves slower than 1 unit per second, and more than 3 counted seconds have passed. Any
	/// exception is swallowed so that Update keeps running.
	/// </summary>
	void FinishControl(){
		try{
			float xDgree = Mathf.Abs(car.position.x-park.position.x);
			float zDgree = Mathf.Abs(car.position.z-park.position.z);
			if(xDgree < proxDegree && zDgree <proxDegree){
				if(Mathf.Abs(car.rigidbody.velocity.magnitude)<1f&&topTime-rTime>3){
					IsComplete =true;
					EndGameState = true;
				}
				
			}  
		}catch(System.Exception){
			
		}
	}
	/// <summary>
	/// Pays 100 cash per star. A first score on an unlocked level (state 4) earns the full amount;
	/// an improvement earns only the difference, so going from 1 to 3 stars pays 200. An equal or
	/// lower score pays nothing.
	/// </summary>
	void setLevelInfo(int levelScore){
		if(_currentLevelState == 4){
			MyHelper helper = new MyHelper();
			helper.setCash(100*levelScore);
		}else if(_currentLevelState < levelScore){
			MyHelper helper = new MyHelper();
			helper.setCash(100*(levelScore - _currentLevelState));
		}
		// Saves the score as the level's state and makes the next level current.
		PlayerPrefs.SetInt ( gameName + _currentLevel, levelScore);
		PlayerPrefs.SetInt (MyHelper.gameCurrent, _nextLevel);
		// Unlocks the next level only if it has never been reached, so an earlier star score there
		// is kept.
		if (_nextLevelState == 0) 
		{
			PlayerPrefs.SetInt (gameName + _nextLevel, 4);
		}
	}
	void OnGUI() {
		// Rebuilt on every call at the top-left, so the rectangle from Start is replaced before it
		// is drawn.
		timePosition = new Rect (10f, timeHeight+20f, (timeWidth),(timeHeight));
		if (GUI.Button (timePosition, "" + rTime,gsTime)) {
			
			
		}
		if (EndGameState) {
			if(!reklamContEs){
				reklamCountNew++;
				reklamContEs = true;
				if(reklamCountNew ==2)
				{
					showAds();
				}
				if(reklamCountNew ==4){
					StartApp.StartAppWrapper.showAd();
					reklamCountNew =0;
				}
			}
			GUI.DrawTexture(egBackgroundPosition, egBackgroundTexture);

			// Star thresholds use integer thirds of the limit. With a limit of 60, a finish with
			// under 20 s left earns 1 star, 20 to 39 s earns 2, and 40 s or more earns 3.
			if(IsComplete){
				if(rTime<topTime/3){
					
					if(levelInfoState)
					{
						setLevelInfo(1);
						levelInfoState = false;
					}
					if(GUI.Button(starPosition,"",gsStar1)){
					}
					
				}else if(rTime>=topTime/3 && rTime < (topTime/3*2)){
					if(levelInfoState){
						setLevelInfo(2);
						levelInfoState = false;
					}
					
					
					if(GUI.Button(starPosition,"",gsStar2)){
					}
				}else if(rTime >=topTime/3*2){
					if(levelInfoState){
						setLevelInfo(3);
						levelInfoState = false;
					}
					
					
					if(GUI.Button(starPosition,"",gsStar3)){
						
					}
					
				}
				if(GUI.Button(homePosition,"",gsHome) ){
					Application.LoadLevel(0);
				}else if(GUI.Button(levelsPosition,"",gsLevels)){
					Application.LoadLevel(1);
				}
				// In the success panel the large button uses the next style. _nextLevel is one
				// past the current level and is raised once more to get the scene index, e.g.
				// finishing level 5 loads scene 7, which is level 6, matching the level list's
				// level-plus-one mapping.
				if(GUI.Button(restartPosition,"",gsNext)){
					EndGameState = false;
					IsComplete = false;
					_nextLevel++;
					Application.LoadLevel(_nextLevel);
				}
			}else{
				// A label drawn as a button; clicking it does nothing.
				if(GUI.Button(starPosition," Try Again ",gsTry)){
				}
				if(GUI.Button(homePosition,"",gsHome) ){
					
					Application.LoadLevel(0);
				}else if(GUI.Button(restartPosition,"",gsRestart)){
					
					// Reloads the current scene by name to retry the level.
					Application.LoadLevel(Application.loadedLevelName);
				}else if(GUI.Button(levelsPosition,"",gsLevels)){
					Application.LoadLevel(1);
				}
				
			}
		}
	}
}
