/*
 * Holds four static direction flags for other code to read: pressing any control clears all four
 * and releasing it sets the one its name matches.
 */
using UnityEngine;

public class ControllerScript : MonoBehaviour
{
    public static bool up = false;
    public static bool down = false;
    public static bool left = false;
    public static bool right = false;

	void Start () {
	}
	
	void Update () {
	}

    /// <summary>
    /// Clearing on press and setting on release leaves at most one flag true after a single tap.
    /// </summary>
    public void OnMouseDown()
    {
        up = false;
        down = false;
        right = false;
        left = false;
    }

    public void OnMouseUp()
    {
        if (name == "up_button") 
        {
            up = true;
        }
        if (name == "down_button")
        {
            down = true;
        }
        if (name == "left_button")
        {
            left = true;
        }
        if (name == "right_button")
        {
            right = true;
        }
    }
}
