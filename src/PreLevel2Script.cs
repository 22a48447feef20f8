/*
 * Scripts a second scene. A one-second Timer drives count for the opening fade and sounds. count1,
 * set to 0 by the "harm" platform, drives a short sequence that points newcam at harm with the
 * controller off, then later hides harm. Reaching a "win" platform records in PlayerPrefs that the
 * game has been played and loads scene 4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreLevel2Script : MonoBehaviour {

    public GameObject shadow;
    public Transform pers;
    public Transform harm;
    public GameObject action_platform;
    public GameObject controller;

    public GameObject cock_sound;
    public GameObject main_sound;
    public GameObject nature_sound;

    public int count;
    /// <summary>
    /// Starts at 50, outside the windows (1 to 5), so the harm sequence waits for its trigger.
    /// </summary>
    public int count1 = 50;

    // Use this for initialization
    void Start () {
        StartCoroutine(Timer());
	}

    IEnumerator Timer()
    {
        while (true)
        {
            if(count == 2)
            {
                // Checked before the increment, and the first tick runs at once, so these play
                // about two and six seconds after start.
                cock_sound.GetComponent<AudioSource>().Play();
            }
            if(count == 6)
            {
                main_sound.GetComponent<AudioSource>().Play();
            }
            count++;
            count1++;
            yield return new WaitForSeconds(1);
        }
    }

    // Update is called once per frame
    void Update () {
        if (count > 3)
        {
            shadow.GetComponent<SpriteRenderer>().color = Color.Lerp(shadow.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime / 2);
        }
        if (count >= 5)
        {
            nature_sound.GetComponent<AudioSource>().volume = 0.5f;
        }
        if (PlatformScript.current_platform_way == "harm")
        {
            count1 = 0;
            // Rewriting the way ends the trigger once PlatformScript republishes it, and gives
            // MouseHandler left and right moves there.
            action_platform.GetComponent<PlatformScript>().way = "right_left";
        }
        // The else branch runs on all other frames, so outside count1 1 to 2 the target, damping
        // and controller are reasserted each frame.
        if (count1 >= 1 && count1 <= 2)
        {
            GetComponent<newcam>().dampTime = 0.5f;
            GetComponent<newcam>().target = harm;
            controller.SetActive(false);
        }
        else
        {
            GetComponent<newcam>().target = pers;
            GetComponent<newcam>().dampTime = 0.15f;
            controller.SetActive(true);
        }
        if (count1 >= 4 && count1 <= 5)
        {
            harm.gameObject.SetActive(false);
        }
        if (PlatformScript.current_platform_way == "win")
        {
            TotalStats.nofirstplaying = true;
            // The flag is stored as the string "true", and PreviewScript reads it back on start.
            PlayerPrefs.SetString("nofirstplaying", "true");
            SceneManager.LoadScene(4);
        }
    }
}
