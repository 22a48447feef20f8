/*
 * Reloads the active scene by its build index when the button is released.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonRestart : MonoBehaviour
{
	void Start ()
    {
	}
	
	void Update ()
    {
	}

    void OnMouseUp()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
