/*
 * Runs a level's closing sequence from two counters a coroutine raises once a second. The camera
 * first drifts out over evil_house and then closes in on PERS; once PERS stands on the platform
 * whose way is "next", PERS is hidden, a sound plays, the shadow darkens and scene 26 loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class EndLevelScript1 : MonoBehaviour
{
    public int count = 0;
    /// <summary>
    /// Starts far above the step values, so the ending stays idle until the platform check sets it
    /// to 0.
    /// </summary>
    public int count1 = 50;
    public GameObject evil_house;
    public GameObject PERS;
    public GameObject platform;
    public GameObject shadow;
    public GameObject dead_sound;
	void Start ()
    {
        MouseHandler.y_move = -15.55f;
        StartCoroutine(Count());
	}

    IEnumerator Count()
    {
        while (true)
        {
            count += 1;
            count1 += 1;
            if(count == 2)
            {
                MouseHandler.y_move = -15.55f;
            }
            // After that reset, the next tick raises count1 to 1 and plays the sound once; the
            // shadow fades during 1 and 2, and the load fires at 3.
            if (count1 == 1)
            {
                dead_sound.GetComponent<AudioSource>().Play();
            }
            yield return new WaitForSeconds(1);
        }
    }

    void Update()
    {
        if(count < 10)
        {
            GetComponent<newcam>().target = evil_house.transform;
            GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 50f, Time.deltaTime / 10);
        }
        // At count 9 both branches run, and this one, coming second, leaves the target on PERS.
        if (count > 8)
        {
            GetComponent<newcam>().target = PERS.transform;
            GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 10f, Time.deltaTime * 4);
        }
        if (platform.GetComponent<PlatformScript>().way == "next" && platform.GetComponent<PlatformScript>().current_platform)
        {
            count1 = 0;
            platform.GetComponent<PlatformScript>().way = "";
            PERS.GetComponent<SpriteRenderer>().color = Color.clear;
        }
        if (count1 > 0 && count1 < 3)
        {
            shadow.GetComponent<SpriteRenderer>().color = Color.Lerp(shadow.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime * 5);
        }
        if (count1 >= 3 && count1 < 5)
        {
            SceneManager.LoadScene(26);
        }
    }
}
