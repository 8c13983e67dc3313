/*
 * Toggles between two level-select pages with a single button. Each click shows one page object,
 * hides the other and flips durum, so the button always shows the style of the page it will switch
 * to.
 */
using UnityEngine;

public class LevelControl : MonoBehaviour
{
	public GameObject level1;
	public GameObject level2;

	public Texture2D textLvl1;
	public Texture2D textLvl2;
	public GUIStyle gsLvl1;
	public GUIStyle gsLvl2;

	private Rect rectBtn;
	public float width = 70f;
	public float height = 70f;

	bool durum;
	void Start(){
		width *= Screen.width/NewMenu.scrWidth;
		height *= Screen.height/NewMenu.scrHeight;
		gsLvl1.normal.background = textLvl1;
		gsLvl2.normal.background = textLvl2;
		rectBtn =new Rect(Screen.width-width-width/2f, 20f, width, height);
	}
	void OnGUI(){
	if (durum) {
			if(GUI.Button(rectBtn,"",gsLvl1)){
				level1.SetActive(true);
				level2.SetActive(false);
				durum = false;
			}
		}else if(GUI.Button(rectBtn,"",gsLvl2)){
			level2.SetActive(true);
			level1.SetActive(false);
			durum = true;
		}
	}
}
