/*
 * Keeps an AudioSource playing only in build indexes 5 to 24 while ButtonsSettings.sound is on,
 * pausing it in any other scene; the object persists across loads only when it wakes in scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicGamePlay : MonoBehaviour
{
	void Start ()
    {
	}

	void Update ()
    {
	    // With sound off this block is skipped and the source keeps whatever paused or playing
	    // state it had.
	    if(ButtonsSettings.sound)
        {
            if ((SceneManager.GetActiveScene().buildIndex == 5) ||
                (SceneManager.GetActiveScene().buildIndex == 6) ||
                (SceneManager.GetActiveScene().buildIndex == 7) ||
                (SceneManager.GetActiveScene().buildIndex == 8) ||
                (SceneManager.GetActiveScene().buildIndex == 9) ||
                (SceneManager.GetActiveScene().buildIndex == 10) ||
                (SceneManager.GetActiveScene().buildIndex == 11) ||
                (SceneManager.GetActiveScene().buildIndex == 12) ||
                (SceneManager.GetActiveScene().buildIndex == 13) ||
                (SceneManager.GetActiveScene().buildIndex == 14) ||
                (SceneManager.GetActiveScene().buildIndex == 15) ||
                (SceneManager.GetActiveScene().buildIndex == 16) ||
                (SceneManager.GetActiveScene().buildIndex == 17) ||
                (SceneManager.GetActiveScene().buildIndex == 18) ||
                (SceneManager.GetActiveScene().buildIndex == 19) ||
                (SceneManager.GetActiveScene().buildIndex == 20) ||
                (SceneManager.GetActiveScene().buildIndex == 21) ||
                (SceneManager.GetActiveScene().buildIndex == 22) ||
                (SceneManager.GetActiveScene().buildIndex == 23) ||
                (SceneManager.GetActiveScene().buildIndex == 24))
            {
                // UnPause resumes only a paused playback; it does not start one that never began.
                GetComponent<AudioSource>().UnPause();
            }
            else
            {
                GetComponent<AudioSource>().Pause();
            }
        }
    }

    void Awake()
    {
        // Only a copy created in build index 0 is kept across loads; copies created in other
        // scenes go with their scene.
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
