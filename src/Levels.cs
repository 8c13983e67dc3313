/*
 * Draws the level-select grid for levels 1 to 40. Each level's state comes from the PlayerPrefs
 * key made of its number and "d". State 0 draws an inert locked button, 1 to 3 draw the matching
 * star style, and 4 draws an open button. Clicking an unlocked level loads the scene whose index
 * is one more than the level number. Escape and the home button load scene 0.
 */
using UnityEngine;

public class Levels : MonoBehaviour {
	
	public Texture2D texReklam;
	public GUIStyle gsReklam;
	Rect rectReklam;
	
	public Texture2D texture1Star;
	public Texture2D texture2Star;
	public Texture2D texture3Star;
	public Texture2D textureLocked;
	public Texture2D textureOpen;
	public Texture2D textureHome;
	public Font fontPricedown;

	public GUIStyle gs1Star;
	public GUIStyle gs2Star;
	public GUIStyle gs3Star;
	public GUIStyle gsLocked;
	public GUIStyle gsOpen;
	public GUIStyle gsHome;

	public float width = 70f;
	public float height = 70f;
	private Rect[] position = new Rect[40];
	private Rect homePosition;
	
	void Start (){

		gs1Star.normal.background = texture1Star; 
		gs1Star.font = fontPricedown;
		gs1Star.fontSize = 25;
		gs1Star.normal.textColor = Color.white;
		gs1Star.alignment = TextAnchor.MiddleCenter;

		gs2Star.normal.background = texture2Star; 
		gs2Star.font = fontPricedown;
		gs2Star.fontSize = 25;
		gs2Star.normal.textColor = Color.white;
		gs2Star.alignment = TextAnchor.MiddleCenter;

		gs3Star.normal.background = texture3Star; 
		gs3Star.font = fontPricedown;
		gs3Star.fontSize = 25;
		gs3Star.normal.textColor = Color.white;
		gs3Star.alignment = TextAnchor.MiddleCenter;

		gsLocked.normal.background = textureLocked;
		gsOpen.normal.background = textureOpen;
		gsOpen.font = fontPricedown;
		gsOpen.fontSize = 25;
		gsOpen.normal.textColor = Color.white;
		gsOpen.alignment = TextAnchor.MiddleCenter;
		gsHome.normal.background = textureHome;
		
		width *= Screen.width/NewMenu.scrWidth;
		height *= Screen.height/NewMenu.scrHeight;		
		// Marks level 1 as unlocked on first run, so a fresh save always has a level to play.
		if(PlayerPrefs.GetInt("1d",0) == 0){
			PlayerPrefs.SetInt("1d",4);
		}
		homePosition = new Rect(width/2f,25f,width,height);
		// Lays out 10 buttons per row over 4 rows. k increments at i = 0, 10, 20 and 30, so rows
		// start one step below the home button: i = 13 lands in column 3 of row 2.
		int k = 0;
		for(int i=0;i<40;i++)
		{
			if(i%10==0){
				k++;
			}
			position[i] = new Rect((width+2f)*(i%10)+width/2f,(height+2f)*(k)+25f,width,height);
			
		}
		gsReklam.normal.background = texReklam;
		// Centred horizontally and three buttons wide.
		rectReklam = new Rect(Screen.width/2-width-width/2f,20f,width*3f,height);
	}
	void Update (){
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel (0);		
		}
	}

	void OnGUI() {
		if(GUI.Button(rectReklam,"",gsReklam)){
			Application.OpenURL("http://games.example/reklam5.html");
		}
		
		if(GUI.Button(homePosition,"",gsHome)){
			Application.LoadLevel(0);
		}
		// The states are exclusive, so each level draws at most one button, and values other than
		// 0 to 4 draw nothing.
		for(int i = 0;i<40;i++){
			// The integer is added before the string is appended, so i = 0 reads key "1d".
			if(PlayerPrefs.GetInt((i+1)+"d",0) == 0){
				if(GUI.Button (position[i],"", gsLocked))
				{
					
				}}
			if(PlayerPrefs.GetInt((i+1)+"d",0) == 1){
				if(GUI.Button (position[i],(i+1)+"", gs1Star))
				{
					// Scene index is the level number plus one, e.g. level 1 loads scene 2.
					Application.LoadLevel(i+2);
				}}
			if(PlayerPrefs.GetInt((i+1)+"d",0) == 2){
				if(GUI.Button(position[i],(i+1)+"",gs2Star))
				{
					Application.LoadLevel(i+2);
				}}
			if(PlayerPrefs.GetInt((i+1)+"d",0) == 3){
				if(GUI.Button(position[i],(i+1)+"",gs3Star))
				{
					Application.LoadLevel(i+2);
				}}
			if(PlayerPrefs.GetInt((i+1)+"d",0) == 4){
				if(GUI.Button( position[i],(i+1)+"",gsOpen))
				{
					Application.LoadLevel(i+2);
				}}
			
		}
		
		
	}
}
