using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicMainMenu : MonoBehaviour
{
	void Start ()
    {
	}
	
	void Update ()
    {
        // Plays only in scene 4 with sound on; any other scene, or sound off, pauses it.
        if ((SceneManager.GetActiveScene().buildIndex == 4) && ButtonsSettings.sound)
        {
            GetComponent<AudioSource>().UnPause();
        }
        else
        {
            GetComponent<AudioSource>().Pause();
        }
    }

    void Awake()
    {
        // The object persists only when it is created in scene 4, and only the first time: on a
        // return to scene 4 the kept copy plays on and the new one goes.
        if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            if (FindObjectsOfType<MusicMainMenu>().Length > 1)
            {
                Destroy(gameObject);
                return;
            }
            DontDestroyOnLoad(gameObject);
        }
    }
}
