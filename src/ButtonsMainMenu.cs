/*
 * On mouse release, the clicked object's name picks which shared static menu flag to raise,
 * clearing the competing flags and the other button classes' mainMenu flags.
 */
using UnityEngine;

public class ButtonsMainMenu : MonoBehaviour {
	//visible variables
	public static bool settings, mainMenu, aboutUs, levelList;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown(){
	}

	/// <summary>
	/// Works by exact GameObject name match, so any other name changes no flag.
	/// </summary>
	public void OnMouseUp(){
		if (name == "settings_button") {
			settings = true;
			aboutUs = false;
			ButtonsSettings.mainMenu = false;
			ButtonsAboutUs.mainMenu = false;
		}
		
		if (name == "about_us_button") {
			aboutUs = true;
			settings = false;
			ButtonsAboutUs.mainMenu = false;
		}
		
		if (name == "play_button") {
			levelList = true;
			settings = false;
			ButtonsLevelList.mainMenu = false;
		}
	}
}
