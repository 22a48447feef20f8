/*
 * Saves progress when a level-completion button is released. It matches the active scene's name
 * against level_1 to level_20, copies TimerScript.seconds into that level's TotalStats time and
 * marks the next level open, then mirrors both into PlayerPrefs so they outlast the session. It
 * then loads the scene whose build index is set in the inspector.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonNextLevelLoad : MonoBehaviour
{
    /// <summary>
    /// Build index loaded after saving; it is set per button and not derived from the level name,
    /// so the unlocked level and the scene opened agree only if this index is set to match.
    /// </summary>
    public int scene;
    public int openedLevel;

	void Start ()
    {
	}
	
	void Update ()
    {
	}

    /// <summary>
    /// Unity calls this when the mouse is released over the collider that took the press, and
    /// TimerScript.seconds is read at that moment.
    /// </summary>
    public void OnMouseUp()
    {
        // Scene names are distinct, so at most one of these blocks runs per release; each does the
        // same four writes for its own N and N+1.
        if (SceneManager.GetActiveScene().name == "level_1")
        {
            TotalStats.level_1_time = TimerScript.seconds;
            TotalStats.level_2_open = true;
            // Unlock flags are stored as the string "true" while times are stored as ints, so the
            // two kinds of key are read back with different PlayerPrefs getters.
            PlayerPrefs.SetString("level_2_open", "true");
            PlayerPrefs.SetInt("level_1_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_2")
        {
            TotalStats.level_2_time = TimerScript.seconds;
            TotalStats.level_3_open = true;
            PlayerPrefs.SetString("level_3_open", "true");
            PlayerPrefs.SetInt("level_2_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_3")
        {
            // Example: releasing in level_3 with TimerScript.seconds at 95 sets level_3_time to 95
            // and level_4_open to true, and stores 95 under "level_3_time" and "true" under
            // "level_4_open"; a later finish replaces the stored time with its own value.
            TotalStats.level_3_time = TimerScript.seconds;
            TotalStats.level_4_open = true;
            PlayerPrefs.SetString("level_4_open", "true");
            PlayerPrefs.SetInt("level_3_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_4")
        {
            TotalStats.level_4_time = TimerScript.seconds;
            TotalStats.level_5_open = true;
            PlayerPrefs.SetString("level_5_open", "true");
            PlayerPrefs.SetInt("level_4_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_5")
        {
            TotalStats.level_5_time = TimerScript.seconds;
            TotalStats.level_6_open = true;
            PlayerPrefs.SetString("level_6_open", "true");
            PlayerPrefs.SetInt("level_5_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_6")
        {
            TotalStats.level_6_time = TimerScript.seconds;
            TotalStats.level_7_open = true;
            PlayerPrefs.SetString("level_7_open", "true");
            PlayerPrefs.SetInt("level_6_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_7")
        {
            TotalStats.level_7_time = TimerScript.seconds;
            TotalStats.level_8_open = true;
            PlayerPrefs.SetString("level_8_open", "true");
            PlayerPrefs.SetInt("level_7_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_8")
        {
            TotalStats.level_8_time = TimerScript.seconds;
            TotalStats.level_9_open = true;
            PlayerPrefs.SetString("level_9_open", "true");
            PlayerPrefs.SetInt("level_8_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_9")
        {
            TotalStats.level_9_time = TimerScript.seconds;
            TotalStats.level_10_open = true;
            PlayerPrefs.SetString("level_10_open", "true");
            PlayerPrefs.SetInt("level_9_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_10")
        {
            TotalStats.level_10_time = TimerScript.seconds;
            TotalStats.level_11_open = true;
            PlayerPrefs.SetString("level_11_open", "true");
            PlayerPrefs.SetInt("level_10_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_11")
        {
            TotalStats.level_11_time = TimerScript.seconds;
            TotalStats.level_12_open = true;
            PlayerPrefs.SetString("level_12_open", "true");
            PlayerPrefs.SetInt("level_11_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_12")
        {
            TotalStats.level_12_time = TimerScript.seconds;
            TotalStats.level_13_open = true;
            PlayerPrefs.SetString("level_13_open", "true");
            PlayerPrefs.SetInt("level_12_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_13")
        {
            TotalStats.level_13_time = TimerScript.seconds;
            TotalStats.level_14_open = true;
            PlayerPrefs.SetString("level_14_open", "true");
            PlayerPrefs.SetInt("level_13_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_14")
        {
            TotalStats.level_14_time = TimerScript.seconds;
            TotalStats.level_15_open = true;
            PlayerPrefs.SetString("level_15_open", "true");
            PlayerPrefs.SetInt("level_14_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_15")
        {
            TotalStats.level_15_time = TimerScript.seconds;
            TotalStats.level_16_open = true;
            PlayerPrefs.SetString("level_16_open", "true");
            PlayerPrefs.SetInt("level_15_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_16")
        {
            TotalStats.level_16_time = TimerScript.seconds;
            TotalStats.level_17_open = true;
            PlayerPrefs.SetString("level_17_open", "true");
            PlayerPrefs.SetInt("level_16_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_17")
        {
            TotalStats.level_17_time = TimerScript.seconds;
            TotalStats.level_18_open = true;
            PlayerPrefs.SetString("level_18_open", "true");
            PlayerPrefs.SetInt("level_17_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_18")
        {
            TotalStats.level_18_time = TimerScript.seconds;
            TotalStats.level_19_open = true;
            PlayerPrefs.SetString("level_19_open", "true");
            PlayerPrefs.SetInt("level_18_time", TimerScript.seconds);
        }
        if (SceneManager.GetActiveScene().name == "level_19")
        {
            TotalStats.level_19_time = TimerScript.seconds;
            TotalStats.level_20_open = true;
            PlayerPrefs.SetString("level_20_open", "true");
            PlayerPrefs.SetInt("level_19_time", TimerScript.seconds);
        }
        // level_20 has no following level, so only its time is recorded and nothing is unlocked.
        if (SceneManager.GetActiveScene().name == "level_20")
        {
            TotalStats.level_20_time = TimerScript.seconds;
            PlayerPrefs.SetInt("level_20_time", TimerScript.seconds);
        }

        // This runs even when the active scene matches none of the names, in which case nothing is
        // saved but the scene still changes.
        SceneManager.LoadScene(scene);
    }
}
