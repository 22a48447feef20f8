/*
 * Runs a one-time event on the platform whose way is "mushroom". When the player stands on it, the
 * mushroom hides and a sound plays. For about two seconds, PERS's scale then eases toward (-14,
 * 14) while the controller object is disabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PashalkaScript : MonoBehaviour
{
    public GameObject PERS;
    public GameObject mushroom;
    public GameObject platform;
    public GameObject controller;

    public AudioSource mushroom_sound;

    /// <summary>
    /// Starts at 5 so the window (0 to 1) stays closed until the event resets it.
    /// </summary>
    int count = 5;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(Count());
    }

    IEnumerator Count()
    {
        while (true)
        {
            count++;
            yield return new WaitForSeconds(1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (platform.GetComponent<PlatformScript>().way == "mushroom" && platform.GetComponent<PlatformScript>().current_platform == true)
        {
            count = 0;
            // Rewriting the way to "down" stops the trigger from firing again on later frames.
            platform.GetComponent<PlatformScript>().way = "down";
            mushroom.SetActive(false);
            mushroom_sound.Play();
        }
        // count is 0 or 1 for about two seconds after the reset. The negative x target also
        // mirrors PERS.
        if (count >= 0 && count < 2)
        {
            PERS.transform.localScale = new Vector2(Mathf.Lerp(PERS.transform.localScale.x, -14, Time.deltaTime), Mathf.Lerp(PERS.transform.localScale.y, 14, Time.deltaTime));
            controller.SetActive(false);
        }
        else
        {
            controller.SetActive(true);
        }
            
    }
}
