/*
 * On release, an object named home_button clears ButtonsMainMenu.levelList and sets this class's
 * static mainMenu flag.
 */
using UnityEngine;

public class ButtonsLevelList : MonoBehaviour
{
    public static bool mainMenu;
    public static bool levelList;

	void Start () {
	}
	
	void Update () {
	}

    public void OnMouseUp()
    {
        if (name == "home_button")
        {
            ButtonsMainMenu.levelList = false;
            mainMenu = true;
        }
    }
}
