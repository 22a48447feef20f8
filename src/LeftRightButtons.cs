/*
 * Handles taps on two on-screen buttons, told apart by object name. It records the last direction
 * in static flags and steps ScrollScript.position within 0 to 4.
 */
using UnityEngine;

public class LeftRightButtons : MonoBehaviour {


    public static bool right, left;



	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void OnMouseDown()
    {
        if(gameObject.name == "left_button")
        {
            left = true;
            right = false;
            // These bounds keep position within 0 to 4: at 0 the left button only sets the flags,
            // and at 4 the right button does the same.
            if (ScrollScript.position > 0)
            {
                ScrollScript.position -= 1;
            }
        }
        if (gameObject.name == "right_button")
        {
            right = true;
            left = false;
            if (ScrollScript.position < 4)
            {
                ScrollScript.position += 1;
            }

        }
    }
}
