/*
 * Quits the application when this object is clicked and released.
 */
using UnityEngine;

public class ButtonTapToGameOver : MonoBehaviour
{
	void Start () {
	}
	
	void Update () {
	}

    void OnMouseUp()
    {
        Application.Quit();
    }
}
