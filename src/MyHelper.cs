/*
 * Stores per-car state and a cash total in PlayerPrefs, keying each car as "State" followed by its
 * number, such as "State2".
 */
using UnityEngine;

public class MyHelper
{
	public static string State = "State";
	public static string Cash = "Cash";
	public static string gameName = "Game";
	public static string gameCurrent = "CurrentLevel";
	public static string gameTime = "GameTime";

	public int getState (int i)
	{
	try {
	// Car 1 is written as 1 on every call, so it always reads back as 1.
	if (i == 1) {
	PlayerPrefs.SetInt (State + "" + i, 1);
	}
	return PlayerPrefs.GetInt (State + "" + i);
	} catch (System.Exception ex) {
	PlayerPrefs.SetInt (State + "" + i, 0);
	return 0;
	}
}
	public void openCarState (int i){
		PlayerPrefs.SetInt (State + "" + i, 1);
	}
	public void setCash (int cash)
	{
	try {
	// A missing key reads as 0, so the first deposit starts from zero.
	int currCash = PlayerPrefs.GetInt (Cash);
	PlayerPrefs.SetInt (Cash, currCash + cash);
	} catch (System.Exception ex) {
	PlayerPrefs.SetInt (Cash, 0);

	}
	}
	public int getCash ()
	{
	try {
	return PlayerPrefs.GetInt (Cash);
	} catch (System.Exception ex) { 
	return 0;
	}
	}

}
