/*
 * Acts on release by object name: exit quits, sound flips the static sound flag read by the music
 * and sound-icon scripts, and home clears ButtonsMainMenu.settings and sets mainMenu.
 */
using UnityEngine;

public class ButtonsSettings : MonoBehaviour
{
    public static bool sound = true;
    public static bool settings;
    public static bool mainMenu;

	void Start ()
    {
	}

	void Update ()
    {
	}

    public void OnMouseUp()
    {
        if (name == "exit_button")
        {
            Application.Quit();
        }
        if (name == "sound_button")
        {
            sound = !sound;
        }
        if (name == "home_button")
        {
            ButtonsMainMenu.settings = false;
            mainMenu = true;
        }
    }
}
