/*
 * Runs a scripted ending from two counters a coroutine raises once a second. count times the
 * opening camera move from picture to PERS; count1, held at 50 until PERS reaches the platform
 * whose way is "open_bag", times a cutscene of sounds, sprite swaps, fixed camera shots and a walk
 * toward exit, ending by loading build index 27. The coroutine fires one-off events on exact
 * values, while Update repeats the range-based steps every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class EndLevelScript2 : MonoBehaviour
{
    public int count = 0;
    public GameObject picture;
    public GameObject PERS;
    public Sprite PERS_up;
    public Sprite PERS_horizontal;
    public GameObject platform_1;
    public GameObject dog_z;
    public GameObject perplexity;
    public GameObject platform_2;
    public GameObject harm_z;
    public GameObject bed;
    public Sprite str_bed;
    public GameObject harm;
    public GameObject harm_1;
    public GameObject dog;
    public GameObject bag;
    public Sprite str_bag;
    public GameObject controller;
    public GameObject camera_pos1;
    public GameObject exit;
    public AudioSource dog_care_sound;
    public AudioSource dog_pant_sound;
    public AudioSource open_bag_sound;
    public AudioSource vinyl_sound;
    public AudioSource piano_sound;

    /// <summary>
    /// Starts past every step value so the cutscene stays idle until the open_bag check sets it to
    /// 0.
    /// </summary>
    public int count1 = 50;
    void Start()
    {
        StartCoroutine(Count());
        GetComponent<newcam>().target = picture.transform;
        dog.SetActive(false);
    }

    IEnumerator Count()
    {
        while (true)
        {
            // Checks run before the increment, so the tick that finds 0 plays the first sounds and
            // then moves count1 to 1; the tick that finds 17 loads the next scene, 17 to 18
            // seconds after the trigger.
            if(count1 == 0)
            {
                dog_pant_sound.Play();
                open_bag_sound.Play();
            }
            if(count1 == 2)
            {
                dog_care_sound.Play();
            }
            if(count1 == 7)
            {
                vinyl_sound.Play();
                piano_sound.Stop();
                GetComponent<Camera>().orthographicSize = 7;
                PERS.GetComponent<SpriteRenderer>().flipX = false;
                // From here newcam no longer moves the camera, so Update places it directly for
                // each shot from count1 8 on.
                GetComponent<newcam>().enabled = false;
            }
            if(count1 == 17)
            {
                SceneManager.LoadScene(27);
            }
            count += 1;
            count1 += 1;
            if (count == 2)
            {
                MouseHandler.y_move = -15.55f;
            }
            yield return new WaitForSeconds(1);
        }
    }

    void Update()
    {
        if(count < 5)
        {
            GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 10f, Time.deltaTime / 5);
        }

        if (count >= 5)
        {
            GetComponent<newcam>().target = PERS.transform;
        }

        // Rewriting way makes this fire only once, the first frame PERS is on platform_1 with way
        // "stop_z".
        if (platform_1.GetComponent<PlatformScript>().way == "stop_z" && platform_1.GetComponent<PlatformScript>().current_platform)
        {
            platform_1.GetComponent<PlatformScript>().way = "right_left_up";
            dog_z.GetComponent<ZSleepSpawn>().spawn = false;
        }

        // Setting way to "down" keeps this from firing again; zeroing count1 starts the cutscene.
        if (platform_2.GetComponent<PlatformScript>().way == "open_bag" && platform_2.GetComponent<PlatformScript>().current_platform)
        {
            platform_2.GetComponent<PlatformScript>().way = "down";
            count1 = 0;
            PERS.transform.localScale = new Vector3(7, 7, PERS.transform.localScale.z);
        }

        if (count1 >= 0 && count1 <= 2)
        {
            GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 2f, Time.deltaTime);
        }

        if (count1 >= 1 && count1 <= 10)
        {
            controller.SetActive(false);
        }

        if (count1 <= 2)
        {
            PERS.GetComponent<SpriteRenderer>().sprite = PERS_up;
        }

        // count1 is an integer, so this means only 3: for that second PERS lies down and slides
        // toward (10.26, -14.01) while the bed, bag, harm and dog objects change.
        if(count1 > 2 && count1 < 4)
        {
            PERS.GetComponent<SpriteRenderer>().sprite = PERS_horizontal;
            PERS.GetComponent<SpriteRenderer>().flipX = true;
            PERS.transform.position = Vector2.Lerp(PERS.transform.position, new Vector2(10.26f, -14.01f), Time.deltaTime * 3);
            harm_z.SetActive(false);
            bed.GetComponent<Animator>().enabled = false;
            bed.GetComponent<SpriteRenderer>().sprite = str_bed;
            harm.SetActive(true);
            dog.SetActive(true);
            bag.GetComponent<SpriteRenderer>().sprite = str_bag;
        }

        if(count1 <= 5)
        {
            dog.GetComponent<Animator>().SetInteger("numbers", 1);
        }
        if(count1 > 5 && count1 < 7)
        {
            dog.GetComponent<Animator>().SetInteger("numbers", 2);
        }

        // Shots by count1: 8 to 11 at camera_pos1, 12 on PERS at size 2, 13 on harm_1, 14 at
        // camera_pos1 at size 7; z stays -10, so only x and y move.
        if (count1 >= 8 && count1 <= 11)
        {
            transform.position = new Vector3(camera_pos1.transform.position.x, camera_pos1.transform.position.y, -10);
        }

        if (count1 > 11 && count1 <= 12)
        {
            transform.position = new Vector3(PERS.transform.position.x, PERS.transform.position.y, -10);
            GetComponent<Camera>().orthographicSize = 2;
        }

        if (count1 > 12 && count1 <= 13)
        {
            transform.position = new Vector3(harm_1.transform.position.x, harm_1.transform.position.y, -10);
        }
        if (count1 > 13 && count1 <= 14)
        {
            transform.position = new Vector3(camera_pos1.transform.position.x, camera_pos1.transform.position.y, -10);
            GetComponent<Camera>().orthographicSize = 7;
        }
        // Nothing new starts at 15; during 16 and 17 both walk toward exit, the dog with twice the
        // Lerp factor, until the load.
        if(count1 > 15 && count1 <= 17)
        {
            PERS.GetComponent<SpriteRenderer>().flipX = true;
            dog.GetComponent<SpriteRenderer>().flipX = true;
            perplexity.SetActive(true);
            PERS.transform.position = Vector2.Lerp(PERS.transform.position, exit.transform.position, Time.deltaTime);
            dog.transform.position = Vector2.Lerp(dog.transform.position, exit.transform.position, Time.deltaTime * 2);
        }
    }
}
