/*
 * Drives one level-select tile. Each frame it reads the unlock flag and best time for the level
 * picked by numberLevel from static TotalStats fields. It then shows or hides the tile's label and
 * time, swaps the window sprite, and enables the tile's BoxCollider2D only while the level is
 * open. Releasing the mouse on the tile loads the scene whose build index is in Scene. Unity's
 * mouse events need an enabled collider, so switching it off for a locked level keeps that tile
 * from opening its scene. The tile keeps no state of its own beyond what the inspector sets.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Goes on a tile GameObject that has a BoxCollider2D. For levels 2 to 20, Update fetches the
/// collider with GetComponent every frame rather than caching it. If the collider is missing, that
/// chain throws.
/// </summary>
public class LoadLevels : MonoBehaviour {

    /// <summary>
    /// Build index passed to SceneManager.LoadScene, so it must match the scene's position in the
    /// build settings, not its name.
    /// </summary>
    public int Scene;
    /// <summary>
    /// Shows the best time as minutes:seconds. For level 1 it is always visible. For levels 2 to 20
    /// its GameObject is switched on and off with the lock state.
    /// </summary>
    public Text timeText;
    /// <summary>
    /// Shown or hidden together with timeText for levels 2 to 20; level 1 never touches it.
    /// </summary>
    public GameObject number_level_text;
    /// <summary>
    /// Chooses which TotalStats fields this tile reads. Only 1 to 20 are handled. With any other
    /// value Update does nothing and the tile stays as the scene set it up.
    /// </summary>
    public int numberLevel;
    /// <summary>
    /// Swapped into window by the lock check for levels 2 to 20. Level 1 never swaps them, so its
    /// renderer keeps the sprite the scene gives it.
    /// </summary>
    public Sprite closed_window, opened_window;
    public SpriteRenderer window;

    void Start () {
		
	}
	
	/// <summary>
	/// Runs every frame, so the tile follows changes to TotalStats while the menu is open, with no
	/// refresh call. Each branch compares the same value, so at most one of them runs.
	/// </summary>
	void Update () {
        // Level 1 has no lock flag: its label, sprite and collider are left alone and only the
        // time text is rewritten. Seconds are the remainder after dividing by 60, formatted with
        // no decimals and no leading zero, so an integer time of 125 reads 2:5. The minutes part
        // uses plain ToString, so it would show decimals if the time field holds a fraction.
        if (numberLevel == 1) { timeText.text = (TotalStats.level_1_time / 60).ToString() + ":" + (TotalStats.level_1_time % 60).ToString("f0"); }
        // The locked branch hides the label and the time, shows closed_window and switches the
        // collider off so the tile can't be clicked. The unlocked branch reverses all four. The
        // time string is written even while locked, only hidden, so it is already current when the
        // level opens.
        if (numberLevel == 2) { if (!TotalStats.level_2_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_2_time / 60).ToString() + ":" + (TotalStats.level_2_time % 60).ToString("f0"); }
        // Levels 3 to 20 repeat the level 2 pattern with their own level_N_open and level_N_time
        // fields. Adding a level needs both a matching branch here and a matching pair of
        // TotalStats fields.
        if (numberLevel == 3) { if (!TotalStats.level_3_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_3_time/60).ToString() + ":" + (TotalStats.level_3_time % 60).ToString("f0"); }
        if (numberLevel == 4) { if (!TotalStats.level_4_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_4_time / 60).ToString() + ":" + (TotalStats.level_4_time % 60).ToString("f0"); }
        if (numberLevel == 5) { if (!TotalStats.level_5_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_5_time / 60).ToString() + ":" + (TotalStats.level_5_time % 60).ToString("f0"); }
        if (numberLevel == 6) { if (!TotalStats.level_6_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_6_time / 60).ToString() + ":" + (TotalStats.level_6_time % 60).ToString("f0"); }
        if (numberLevel == 7) { if (!TotalStats.level_7_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_7_time / 60).ToString() + ":" + (TotalStats.level_7_time % 60).ToString("f0"); }
        if (numberLevel == 8) { if (!TotalStats.level_8_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_8_time / 60).ToString() + ":" + (TotalStats.level_8_time % 60).ToString("f0"); }
        if (numberLevel == 9) { if (!TotalStats.level_9_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_9_time / 60).ToString() + ":" + (TotalStats.level_9_time % 60).ToString("f0"); }
        if (numberLevel == 10) { if (!TotalStats.level_10_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_10_time / 60).ToString() + ":" + (TotalStats.level_10_time % 60).ToString("f0"); }
        if (numberLevel == 11) { if (!TotalStats.level_11_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_11_time / 60).ToString() + ":" + (TotalStats.level_11_time % 60).ToString("f0"); }
        if (numberLevel == 12) { if (!TotalStats.level_12_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_12_time / 60).ToString() + ":" + (TotalStats.level_12_time % 60).ToString("f0"); }
        if (numberLevel == 13) { if (!TotalStats.level_13_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_13_time / 60).ToString() + ":" + (TotalStats.level_13_time % 60).ToString("f0"); }
        if (numberLevel == 14) { if (!TotalStats.level_14_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_14_time / 60).ToString() + ":" + (TotalStats.level_14_time % 60).ToString("f0"); }
        if (numberLevel == 15) { if (!TotalStats.level_15_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_15_time / 60).ToString() + ":" + (TotalStats.level_15_time % 60).ToString("f0"); }
        if (numberLevel == 16) { if (!TotalStats.level_16_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_16_time / 60).ToString() + ":" + (TotalStats.level_16_time % 60).ToString("f0"); }
        if (numberLevel == 17) { if (!TotalStats.level_17_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_17_time / 60).ToString() + ":" + (TotalStats.level_17_time % 60).ToString("f0"); }
        if (numberLevel == 18) { if (!TotalStats.level_18_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_18_time / 60).ToString() + ":" + (TotalStats.level_18_time % 60).ToString("f0"); }
        if (numberLevel == 19) { if (!TotalStats.level_19_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_19_time / 60).ToString() + ":" + (TotalStats.level_19_time % 60).ToString("f0"); }
        // Highest level handled. A tile with numberLevel above 20 keeps its scene setup and stays
        // clickable if its collider is enabled there.
        if (numberLevel == 20) { if (!TotalStats.level_20_open) { number_level_text.SetActive(false); timeText.gameObject.SetActive(false); window.sprite = closed_window; GetComponent<BoxCollider2D>().enabled = false; } else { number_level_text.SetActive(true); timeText.gameObject.SetActive(true); window.sprite = opened_window; GetComponent<BoxCollider2D>().enabled = true; } timeText.text = (TotalStats.level_20_time / 60).ToString() + ":" + (TotalStats.level_20_time % 60).ToString("f0"); }

    }

    /// <summary>
    /// Unity calls this when the mouse button is released over the collider it was pressed on. A
    /// tile whose collider Update has disabled never receives it.
    /// </summary>
    public void OnMouseUp()
    {
        // Loads in single mode, so the menu scene, this tile included, is unloaded once the new
        // scene is in.
        SceneManager.LoadScene(Scene);
    }
}
