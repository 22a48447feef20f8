/*
 * Gives pressed buttons feedback: while held, a button shrinks to two thirds of its starting
 * scale, except settings_button, which instead turns toward -90 degrees; on release the scale and
 * that rotation snap back.
 */
using UnityEngine;

public class ButtonsAnimScript : MonoBehaviour
{
    private float x_scale;
    private float y_scale;
    private bool mouse_down;

	void Start ()
    {
        x_scale = transform.localScale.x;
        y_scale = transform.localScale.y;
	}
	
	void Update ()
    {
        if (mouse_down)
        {
            if(name != "settings_button")
            {
                transform.localScale = new Vector3(x_scale / 1.5f, y_scale / 1.5f, transform.localScale.z);
            }
            if(name == "settings_button")
            {
                // A Lerp factor of deltaTime × 0.2 covers about a third of a percent of the
                // remaining angle per frame at 60 fps, so the turn is slow and never quite reaches
                // -90.
                transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(0, 0, -90), Time.deltaTime * 0.2f);
            }
        }
        if (!mouse_down)
        {
            transform.localScale = new Vector3(x_scale, y_scale, transform.localScale.z);
            if(name == "settings_button")
            {
                transform.localRotation = Quaternion.identity;
                
            }
        }
	}


    public void OnMouseDown()
    {
        mouse_down = true;
    }

    public void OnMouseUp()
    {
        mouse_down = false;
    }
}
