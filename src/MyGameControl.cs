/*
 * On Awake, reads each car's stored state from PlayerPrefs through MyHelper, numbering cars from 1
 * in list order. OnGUI prints each state as a label, stacked 20 pixels apart.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyGameControl : MonoBehaviour
{

	MyHelper myHelper = new MyHelper ();
	public List<MyCar> carList = new List<MyCar> ();

	
	void Awake ()
	{
	gameInfoLoad ();




	}
	
	// Use this for initialization
	void Start ()
	{
	

	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnGUI ()
	{
	int index = 1;
	foreach (MyCar ma in carList) {
	GUI.Label (new Rect (10, 20 * index, 30, 30), "" + ma.state);
	index++;
	}
	}

	private void gameInfoLoad ()
	{
	int i = 1;
	foreach (MyCar ma in carList) {
	ma.state = myHelper.getState (i);
	i++;
	}
		
	}
}
