/*
 * Scripts an intro scene as a timeline driven by whole-second counters. Timer advances count from
 * scene start. It also advances count1 to count4 from start values that keep their windows closed
 * until a trigger platform ("dog1", "dog2", "dog3", "night") resets one to 0. Each frame, Update
 * runs every effect whose counter window matches: text fades, dog moves and animations, newcam
 * settings, controller enabling and sounds. Each trigger also rewrites its platform's way, which
 * ends the trigger and gives MouseHandler allowed directions there; "night" darkens the screen and
 * loads scene 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PreLevel1Script : MonoBehaviour {

    public GameObject down_pos;
    public GameObject controller;
    public Text text_minmalistic;
    public Text text_by_selrinix;
    public GameObject star_fall;
    public GameObject dog;
    public GameObject dog_platform1;
    public GameObject dog_platform2;
    public GameObject dog_platform3;
    public GameObject dog_platform4;
    public GameObject PERS;
    public GameObject shadow;
    public GameObject zZz;
    public PlatformScript platform_1;
    public PlatformScript platform_2;
    public PlatformScript platform_3;

    public GameObject nature_sound;
    public GameObject main_music;

    public GameObject dog_bark_sound;
    public GameObject dog_panting_sound;
    public GameObject dog_sniffing_sound;
    public GameObject woodpacker_sound;

    /// <summary>
    /// Seconds since scene start.
    /// </summary>
    public int count;
    /// <summary>
    /// These start above every window they are tested against (at most 10), so no reaction runs
    /// before its trigger.
    /// </summary>
    public int count1 = 50;
    public int count2 = 100;
    public int count3 = 100;
    public int count4 = 100;

    // Use this for initialization
    void Start () {
        StartCoroutine(Timer());
	}

    IEnumerator Timer()
    {
        while (true)
        {
            // Checked before the increment, so panting plays on the first tick after count1 or
            // count3 was reset to 0. Sniffing works the same way for count2.
            if (count1 == 0 || count3 == 0)
            {
                dog_panting_sound.GetComponent<AudioSource>().Play();
            }
            if(count2 == 0)
            {
                dog_sniffing_sound.GetComponent<AudioSource>().Play();
            }
            count++;
            count1++;
            count2++;
            count3++;
            count4++;
            // Checked after the increment, so the bark plays on the 18th tick, and the count4
            // sound two ticks after "night".
            if (count == 18)
            {
                dog_bark_sound.GetComponent<AudioSource>().Play();
            }
            if (count4 == 2)
            {
                woodpacker_sound.GetComponent<AudioSource>().Play();
            }
            yield return new WaitForSeconds(1);
        }
    }

    // Update is called once per frame
    void Update () {
        // This runs every frame. It sets newcam's target to platform_1 while the player is on any
        // of the three platforms, and to PERS otherwise.
        if (platform_1.current_platform == true ||
            platform_2.current_platform == true ||
            platform_3.current_platform == true)
        {
            GetComponent<newcam>().target = platform_1.gameObject.transform;
        }
        else
        {
            GetComponent<newcam>().target = PERS.transform;
        }
        if (count >= 3)
        {
            // The step is applied per frame, not per second, so the speed depends on frame rate.
            star_fall.transform.position += new Vector3(-0.4f, -0.4f, 0);
        }
        if (count > 3)
        {
            GetComponent<newcam>().enabled = true;
            GetComponent<newcam>().dampTime = 1;
        }
        // The fade windows overlap. At count 10, both this fade to black and the next fade to
        // clear run, and the later one is applied last in the frame.
        if (count >= 8 && count <= 10)
        {
            text_minmalistic.color = Color.Lerp(text_minmalistic.color, Color.black, Time.deltaTime * 2);
        }
        if (count > 9 && count <= 15)
        {
            text_minmalistic.color = Color.Lerp(text_minmalistic.color, Color.clear, Time.deltaTime * 2);
        }
        if (count > 13)
        {
            main_music.GetComponent<AudioSource>().volume = 0.5f;
            nature_sound.GetComponent<AudioSource>().volume = 0.5f;
        }
        if (count > 11 && count <= 14)
        {
            text_by_selrinix.color = Color.Lerp(text_by_selrinix.color, Color.black, Time.deltaTime * 2);
        }
        if (count > 13 && count <= 18)
        {
            text_by_selrinix.color = Color.Lerp(text_by_selrinix.color, Color.clear, Time.deltaTime * 2);
        }
        // The Animator's "number" is set to 1 here only when no dog reaction is in progress, i.e.
        // count1, count2 and count3 are all above 3.
        if (count >= 16 && count1 > 3 && count2 > 3 && count3 > 3)
        {
            dog.GetComponent<Animator>().SetInteger("number", 1);
        }
        if (count > 16 && count <= 17)
        {
            dog.transform.position = Vector3.Lerp(dog.transform.position, new Vector3(1.2f, 0.5f, dog.transform.position.z), Time.deltaTime * 3);
        }
        if (count >= 17)
        {
            dog.GetComponent<SpriteRenderer>().flipX = true;
        }
        // From second 19, the controller is enabled every frame unless count1 or count3 is below
        // 4. The dog windows below can still disable it in the same frame, because they run later.
        if (count >= 19 && count1 >= 4 && count3 >= 4)
        {
            controller.SetActive(true);
            GetComponent<newcam>().dampTime = 0.15f;
        }
        if (count >= 20 && count <= 27)
        {
            dog.transform.position = Vector3.Lerp(dog.transform.position, new Vector3(17.53f, -2f, dog.transform.position.z), Time.deltaTime / 2);
            dog.GetComponent<SpriteRenderer>().flipX = false;
        }
        // The static way stays "dog1" until PlatformScript republishes the rewritten way, so
        // count1 is held at 0 until then. The new way "right_left_down" lets MouseHandler move the
        // player off.
        if (PlatformScript.current_platform_way == "dog1")
        {
            dog.GetComponent<Animator>().SetInteger("number", 2);
            count1 = 0;
            dog_platform1.GetComponent<PlatformScript>().way = "right_left_down";
        }
        // With count1 at 1 to 3 the controller is off. That leaves about three seconds before the
        // dog heads to its next point at 4 to 6.
        if (count1 >= 1 && count1 < 4)
        {
            controller.SetActive(false);
        }
        if (count1 >= 3 && count1 < 4)
        {
            dog.GetComponent<Animator>().SetInteger("number", 1);
        }
        if (count1 >= 4 && count1 <= 6)
        {
            dog.transform.position = Vector3.Lerp(dog.transform.position, new Vector3(16.8f, -10.36f, dog.transform.position.z), Time.deltaTime * 1.5f);
        }
        if (PlatformScript.current_platform_way == "dog2")
        {
            dog.GetComponent<Animator>().SetInteger("number", 3);
            dog_platform2.GetComponent<PlatformScript>().way = "right_left_up";
            count2 = 0;
        }
        if (count2 >= 3 && count2 < 4)
        {
            dog.GetComponent<Animator>().SetInteger("number", 1);
        }
        if (count2 >= 4 && count2 <= 6)
        {
            dog.transform.position = Vector3.Lerp(dog.transform.position, new Vector3(8.91f, -10.09f, dog.transform.position.z), Time.deltaTime * 1.5f);
        }
        if (PlatformScript.current_platform_way == "dog3")
        {
            dog.GetComponent<Animator>().SetInteger("number", 2);
            dog_platform3.GetComponent<PlatformScript>().way = "right_left";
            count3 = 0;
            PERS.GetComponent<SpriteRenderer>().flipX = true;
        }
        // Same hold for dog3. At count3 3, the next block switches the controller back on in the
        // same frame, one second earlier than after dog1.
        if (count3 >= 1 && count3 < 4)
        {
            controller.SetActive(false);
        }
        if (count3 >= 3 && count3 < 4)
        {
            dog.GetComponent<Animator>().SetInteger("number", 1);
            controller.SetActive(true);
        }
        if (count3 >= 4 && count3 <= 6)
        {
            PERS.GetComponent<SpriteRenderer>().flipX = false;
            dog.transform.position = Vector3.Lerp(dog.transform.position, new Vector3(7.1f, -8.83f, dog.transform.position.z), Time.deltaTime * 1.5f);
        }
        if (count3 > 6 && count3 <= 7)
        {
            zZz.SetActive(true);
        }
        // "night" is replaced by "pashalka", so count4 is reset only until PlatformScript
        // publishes the new way.
        if (PlatformScript.current_platform_way == "night")
        {
            count4 = 0;
            shadow.SetActive(true);
            dog_platform4.GetComponent<PlatformScript>().way = "pashalka";
        }
        // Volumes drop by 0.2 every frame, not every second, for these ten seconds.
        if(count4 >= 0 && count4 <= 10)
        {
            nature_sound.GetComponent<AudioSource>().volume -= 0.2f;
            main_music.GetComponent<AudioSource>().volume -= 0.2f;
        }
        if (count4 >= 1 && count4 <= 10)
        {
            shadow.GetComponent<SpriteRenderer>().color = Color.Lerp(shadow.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime / 2);
        }
        // Reached about ten seconds after the trigger: the sounds are silenced and scene index 3
        // loads.
        if(count4 >= 10 && count4 < 11)
        {
            nature_sound.GetComponent<AudioSource>().volume = 0;
            main_music.GetComponent<AudioSource>().volume = 0;
            SceneManager.LoadScene(3);
        }
    }
}
