/*
 * On release, an object named home_button clears ButtonsMainMenu.aboutUs and sets this class's
 * static mainMenu flag.
 */
using UnityEngine;

public class ButtonsAboutUs : MonoBehaviour
{
    public static bool aboutUs;
    public static bool mainMenu;

	void Start () {
	}
	
	void Update () {
	}

    public void OnMouseUp()
    {
        if (name == "home_button")
        {
            ButtonsMainMenu.aboutUs = false;
            mainMenu = true;
        }
    }
}
