/*
 * Acts on release by object name: pause and play set or clear the shared static ispause flag, and
 * home loads build index 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonPause : MonoBehaviour
{
    public static bool ispause;

	void Start ()
    {
	}

	void Update ()
    {
	}

    public void OnMouseUp()
    {
        if (name == "pause_button")
        {
            ispause = true;
        }
        if (name == "play_button")
        {
            ispause = false;
        }
        if (name == "home_button")
        {
            SceneManager.LoadScene(4);
        }
    }
}
