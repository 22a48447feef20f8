/*
 * Drives a scripted scene. A one-second coroutine advances a set of counters, and Update opens
 * timed windows keyed to those counters to move the dog, fade sprites, change the camera's newcam
 * target and swap sprites. Each sequence starts when a platform's PlatformScript reports a
 * matching way while it is the current platform; Update then rewrites way and zeroes that
 * sequence's counter. The count9 sequence launches a second coroutine on a 0.1-second clock
 * (fcount10/fcount11), which drives the closing shots and ends by loading build index 28. When
 * windows overlap in the same frame, the later if blocks in Update overwrite the earlier ones.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class EndLevelScript3 : MonoBehaviour
{
    public GameObject PERS, dog;
    public GameObject harm, harm_1;
    public Sprite harm_eyes_down, harm_idle, harm_idle_blue_eyes, harm_idle_blue_eyes_cry_1, harm_idle_blue_eyes_cry_2, harm_idle_closed_eyes;
    public GameObject canvas_, shadow, shadow_;
    public GameObject platform_1, platform_2, platform_3, platform_4, platform_5, platform_6, platform_7, platform_8, platform_9;
    public GameObject pl_1, pl_2, pl_3, pl_4, pl_5;
    public GameObject alone;
    public AudioSource dead_sound, dead_bells, dead_piano, main_sound, dog_bark_sound, indie_sound, indie_sound_1, dog_care_sound, dog_care_sound_1, melancholy_sound, super_music_sound;

    /// <summary>
    /// count starts at 0, so its windows run as soon as the scene starts. count1 to count9 start at
    /// 50, which lies past every window, so their sequences stay idle until Update zeroes them. The
    /// counters keep climbing after a sequence ends, so a window does not reopen by itself.
    /// </summary>
    public int count, count1 = 50, count2 = 50, count3 = 50, count4 = 50, count5 = 50, count6 = 50, count7 = 50, count8 = 50, count9 = 50;
    /// <summary>
    /// fcount11 counts the 0.1-second ticks of Count1, and fcount10 adds 0.1f per tick, so fcount10
    /// is roughly fcount11 / 10 (25 ticks give about 2.5). Because fcount10 is a float sum, window
    /// edges tested against it can land one tick either way.
    /// </summary>
    public float fcount10;
    public int fcount11;
    // Use this for initialization
    void Start()
    {
        // Count runs its first pass right away, before its first wait, so count is already 1 when
        // the first Update runs and count < 2 holds for only about one second.
        StartCoroutine(Count());
        dog.GetComponent<Animator>().SetInteger("numbers", 2);
        dog.GetComponent<SpriteRenderer>().flipX = true;

    }
    /// <summary>
    /// Count starts this coroutine when count9 reaches 25. It ticks every 0.1 s, so the check for
    /// fcount11 == 190 fires 19 s later and the check for 300 loads build index 28 30 s after the
    /// start.
    /// </summary>
    IEnumerator Count1()
    {
        while (true)
        {
            if (fcount11 == 190)
            { melancholy_sound.Play(); }
            if (fcount11 == 250)
            { dog_bark_sound.Play(); }
            if (fcount11 == 260)
            { super_music_sound.Play(); }
            if (fcount11 == 300)
            { SceneManager.LoadScene(28); }
            
            // The checks above run before these increments, so each exact fcount11 value is tested
            // on exactly one pass.
            fcount10 += 0.1f;
            fcount11 += 1;
            yield return new WaitForSeconds(0.1f);
        }
    }
    /// <summary>
    /// Each pass first plays the cues due at the current count9 and then bumps every counter. When
    /// Update sets a counter to 0 between passes, the next pass sees 0 and turns it into 1. A
    /// window such as count2 &lt; 1 therefore lasts from the trigger to the next tick, which can be
    /// anything from a single frame up to one second.
    /// </summary>
    IEnumerator Count()
    {

        while (true)
        {

            // count9 stays at 50 until platform_9 fires; after that these cues fire once each as
            // count9 steps up by one per second, for example the piano at 0, alone hidden at 1,
            // and the bells plus the start of Count1 at 25.
            if (count9 == 0)
            { dead_piano.Play(); }
            if (count9 == 1)
            { alone.SetActive(false); }
            if (count9 == 10)
            { indie_sound_1.Play(); }
            if (count9 == 15)
            { indie_sound.Play(); }
            if (count9 == 21)
            { dog_bark_sound.Play(); }
            if (count9 == 25)
            { dead_bells.Play();
                StartCoroutine(Count1());
            }
            if (count9 == 33)
            { dog_care_sound.Play(); }
            if (count9 == 33)
            { dog_care_sound_1.Play(); }
            
            
            
            
            
            count += 1;
            count1 += 1;
            count2 += 1;
            count3 += 1;
            count4 += 1;
            count5 += 1;
            count6 += 1;
            count7 += 1;
            count8 += 1;
            count9 += 1;
            yield return new WaitForSeconds(1);
        }
    }
    // Update is called once per frame
    void Update()
    {
        // The opening windows read count, which starts at 0: y_move is set for about the first
        // second, and the dog eases toward its starting point for about four seconds.
        if (count < 2)
        {
            MouseHandler.y_move = 0.85f;
        }
        if (count < 5)
        {
            // Lerp with Time.deltaTime moves a fraction of the remaining gap each frame, so the
            // motion eases out instead of arriving exactly. At 60 fps, plain deltaTime closes
            // about 1.7% of the gap per frame, and the ×3 variants below close about 5%.
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(0.01077557f, -3.7346f), Time.deltaTime);
        }
        // Every platform trigger follows this pattern: when way holds the tag and this is the
        // current platform, way is overwritten so the trigger fires only once. Without that,
        // count1 would be zeroed every frame and the window would never close.
        if (platform_1.GetComponent<PlatformScript>().way == "dog_1" && platform_1.GetComponent<PlatformScript>().current_platform)
        {
            platform_1.GetComponent<PlatformScript>().way = "right_left";
            count1 = 0;
        }
        if (count1 < 3)
        {
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(-9.589224f, -3.7346f), Time.deltaTime * 3);
        }
        if (platform_2.GetComponent<PlatformScript>().way == "dog_2" && platform_2.GetComponent<PlatformScript>().current_platform)
        {
            platform_2.GetComponent<PlatformScript>().way = "up_down";
            count2 = 0;
        }
        // count2 splits the move into two legs: a fast hop until the next tick, then a slower
        // glide for the following two seconds. count3 and count4 below use the same split.
        if (count2 < 1)
        {
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(-10.78922f, -1.9346f), Time.deltaTime * 3);
        }
        if (count2 < 3 && count2 >= 1)
        {
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(-13.189219f, -1.9346f), Time.deltaTime);
        }
        if (platform_3.GetComponent<PlatformScript>().way == "dog_3" && platform_3.GetComponent<PlatformScript>().current_platform)
        {
            platform_3.GetComponent<PlatformScript>().way = "up_down";
            count3 = 0;
        }
        if (count3 < 1)
        {
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(-10.78922f, -5.5346003f), Time.deltaTime * 3);
        }
        if (count3 < 3 && count3 >= 1)
        {
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(-13.189219f, -5.5346003f), Time.deltaTime);
        }
        if (platform_4.GetComponent<PlatformScript>().way == "dog_4" && platform_4.GetComponent<PlatformScript>().current_platform)
        {
            platform_4.GetComponent<PlatformScript>().way = "right_left";
            count4 = 0;
        }
        if (count4 < 1)
        {
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(-15.58922f, -5.87346f), Time.deltaTime * 3);
        }
        if (count4 < 4 && count4 >= 1)
        {
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(-16.78922f, -3.7734601f), Time.deltaTime);
        }
        if (platform_5.GetComponent<PlatformScript>().way == "dog_5" && platform_5.GetComponent<PlatformScript>().current_platform)
        {
            platform_5.GetComponent<PlatformScript>().way = "right_left";
            count5 = 0;
        }
        if (count5 < 5 && count5 >= 0)
        {
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(-28.78922f, -4.67346f), Time.deltaTime);
        }
        if (platform_6.GetComponent<PlatformScript>().way == "dog_6" && platform_6.GetComponent<PlatformScript>().current_platform)
        {
            platform_6.GetComponent<PlatformScript>().way = "right_left";
            count6 = 0;
            dead_sound.Play();
        }
        // While count6 is below 4, the dog moves and main_sound's volume eases toward 0. The test
        // count6 > 5 && < 7 matches only 6, so flipX is cleared for that one second.
        if (count6 < 4 && count6 >= 0)
        {
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(-35.98922f, -4.67346f), Time.deltaTime);
            main_sound.volume = Mathf.Lerp(main_sound.volume, 0, Time.deltaTime * 3);

        }
        if (count6 > 5 && count6 < 7)
        {
            dog.GetComponent<SpriteRenderer>().flipX = false;

        }
        // Restart tile: the shadow darkens toward black for about three seconds, then during the
        // count7 == 3 window the active scene is reloaded by its own build index.
        if (platform_7.GetComponent<PlatformScript>().way == "restart" && platform_7.GetComponent<PlatformScript>().current_platform)
        {
            platform_7.GetComponent<PlatformScript>().way = string.Empty;
            count7 = 0;
        }
        if (count7 < 3)
        {
            shadow.GetComponent<SpriteRenderer>().color = Color.Lerp(shadow.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime * 2);
        }
        if (count7 >= 3 && count7 < 4)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
        // Reaching platform_8 shows harm. For the next two ticks newcam targets harm with dampTime
        // 0.35 and the canvas is hidden; ticks 2 and 3 then restore the canvas, dampTime 0.15 and
        // PERS as the target.
        if (platform_8.GetComponent<PlatformScript>().way == "harm" && platform_8.GetComponent<PlatformScript>().current_platform)
        {
            platform_8.GetComponent<PlatformScript>().way = "right_left";
            count8 = 0;
            harm.SetActive(true);
            dead_sound.Play();
        }
        if (count8 < 2)
        {
            
            GetComponent<newcam>().dampTime = 0.35f;
            GetComponent<newcam>().target = harm.transform;
            canvas_.SetActive(false);
        }
        if (count8 >= 2 && count8 < 4)
        {
            canvas_.SetActive(true);
            GetComponent<newcam>().dampTime = 0.15f;
            GetComponent<newcam>().target = PERS.transform;
        }
        // Starts the ending. way is cleared so this trigger cannot match again, and count9
        // restarts every later window and cue.
        if (platform_9.GetComponent<PlatformScript>().way == "harm_1" && platform_9.GetComponent<PlatformScript>().current_platform)
        {
            platform_9.GetComponent<PlatformScript>().way = string.Empty;
            count9 = 0;
            PERS.transform.localScale = new Vector3(7, 7, PERS.transform.localScale.z);
            harm.transform.position = new Vector2(-9, -5);
        }
        if (count9>=2 && count9 <= 3)
        {
            canvas_.SetActive(false); 
        }
        // From count9 2 through 49, the five pl platforms' scripts stay disabled, the background
        // fades to black, and PERS and the platforms fade to white. At 60 fps, deltaTime / 5
        // closes only about 0.33% of the gap per frame, so these fades stretch over many seconds.
        if (count9 >= 2 && count9 < 50)
        {
            pl_1.GetComponent<PlatformScript>().enabled = false;
            pl_2.GetComponent<PlatformScript>().enabled = false;
            pl_3.GetComponent<PlatformScript>().enabled = false;
            pl_4.GetComponent<PlatformScript>().enabled = false;
            pl_5.GetComponent<PlatformScript>().enabled = false;


            GetComponent<Camera>().backgroundColor = Color.Lerp(GetComponent<Camera>().backgroundColor, Color.black, Time.deltaTime/5);
            PERS.GetComponent<SpriteRenderer>().color = Color.Lerp(PERS.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime/5);
            
            pl_1.GetComponent<SpriteRenderer>().color = Color.Lerp(pl_1.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime / 5);
            pl_2.GetComponent<SpriteRenderer>().color = Color.Lerp(pl_2.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime / 5);
            pl_3.GetComponent<SpriteRenderer>().color = Color.Lerp(pl_3.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime / 5);
            pl_4.GetComponent<SpriteRenderer>().color = Color.Lerp(pl_4.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime / 5);
            pl_5.GetComponent<SpriteRenderer>().color = Color.Lerp(pl_5.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime / 5);


        }
        if (count9 >= 15 && count9 <= 17)
        {
            harm.transform.position = Vector2.Lerp(harm.transform.position, new Vector2(-31.18922f, -3.95f), Time.deltaTime * 2);
        }
        // From tick 16, newcam is pointed at pl_3 every frame; the zoom toward size 7 runs only
        // during ticks 16 and 17.
        if (count9 >= 16 && count9 < 50)
        {
            GetComponent<newcam>().target = pl_3.transform;
            if (count9 < 18)
            { GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 7, Time.deltaTime); }
        }
        // Ticks 20 to 29 move harm left in small steps with slower lerps. The dog's animator
        // switches to 3 at ticks 21 and 22, and the dog and the camera zoom ease in during ticks
        // 23 and 24.
        if (count9 >= 20 && count9 < 23)
        {
            harm.transform.position = Vector2.Lerp(harm.transform.position, new Vector2(-32.38922f, -3.95f), Time.deltaTime/2);
        }
        if (count9 >= 21 && count9 < 23)
        {
            dog.GetComponent<Animator>().SetInteger("numbers", 3);
        }
        if (count9 >= 23 && count9 < 25)
        {
            harm.transform.position = Vector2.Lerp(harm.transform.position, new Vector2(-32.98922f, -3.95f), Time.deltaTime/2);
            dog.transform.position = Vector2.Lerp(dog.transform.position, new Vector2(-36.28922f, -4.67346f), Time.deltaTime);
            GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 5.5f, Time.deltaTime);
        }
        if (count9 >= 25 && count9 <= 29)
        {
            harm.transform.position = Vector2.Lerp(harm.transform.position, new Vector2(-33.48922f, -3.95f), Time.deltaTime/4);
        }
        // These fine-clock windows overlap. Between 3.0 and 3.1 both the PERS block and the harm_1
        // block match, and the later assignment wins, so the camera cuts from PERS to harm_1 to a
        // point 10 units below pl_3, roughly a tenth of a second each. newcam stays disabled until
        // count9 37.
        if (fcount10 >= 2.9f && fcount10 < 3.1f)
        {
            GetComponent<newcam>().enabled = false;
            GetComponent<Camera>().orthographicSize = 2f;
            transform.position = new Vector3(PERS.transform.position.x, PERS.transform.position.y, -10);
        }
        if (fcount10 >= 3f && fcount10 < 3.2f)
        {
           
            transform.position = new Vector3(harm_1.transform.position.x, harm_1.transform.position.y, -10);
        }
        if (fcount10 >= 3.1f && fcount10 < 3.3f)
        {
            transform.position = new Vector3(pl_3.transform.position.x, pl_3.transform.position.y - 10f, -10);

        }
        // Ticks 32 and 33 place the dog with animator state 1; tick 34 cuts to a tight size-1 shot
        // just above harm_1.
        if (count9 >= 32 && count9 < 34)
        {
            dog.transform.position = new Vector2(-33.5f, -4.4f);
            dog.GetComponent<Animator>().SetInteger("numbers", 1);
        }
        if (count9 >= 34 && count9 < 35)
        {
            GetComponent<Camera>().orthographicSize = 1;
            transform.position = new Vector3(harm_1.transform.position.x, harm_1.transform.position.y+0.5f, -10);
        }
        if (count9 >= 36 && count9 < 37)
        {
            harm.GetComponent<SpriteRenderer>().sprite = harm_eyes_down;
        }
        // Tick 37 re-enables newcam, targeting the dog with dampTime 0.5. Ticks 41 to 44 zoom in
        // on harm_1, and tick 45 disables newcam again.
        if (count9 >= 37 && count9 < 38)
        {
            GetComponent<newcam>().enabled = true;
            GetComponent<newcam>().target = dog.transform;
            GetComponent<newcam>().dampTime = 0.5f;
        }
        if (count9 >= 39 && count9 < 40)
        {
            GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 5.5f, Time.deltaTime);
        }
        if (count9 >= 41 && count9 < 45)
        {
            GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 1, Time.deltaTime);
            GetComponent<newcam>().target = harm_1.transform;
        }
        if (count9 >= 45 && count9 < 46)
        {
            GetComponent<newcam>().enabled = false;
            harm.GetComponent<SpriteRenderer>().sprite = harm_idle;
        }
        // Count1 began at count9 25, so fcount10 runs at roughly count9 − 25. The sprite set at
        // count9 45 therefore meets the 19.5–22 window below, and cry_1 wins because it is
        // assigned later in the frame. No block covers 23 to 24, so cry_2 stays on screen until
        // 24.
        if (fcount10 >= 17.5f && fcount10 < 18.5f)
        {
            harm.GetComponent<SpriteRenderer>().sprite = harm_idle_closed_eyes;
        }
        if (fcount10 >= 18.5f && fcount10 < 19.5f)
        {
            harm.GetComponent<SpriteRenderer>().sprite = harm_idle_blue_eyes;
        }
        if (fcount10 >= 19.5f && fcount10 < 22f)
        {
            harm.GetComponent<SpriteRenderer>().sprite = harm_idle_blue_eyes_cry_1;
        }
        if (fcount10 >= 22f && fcount10 < 23f)
        {
            harm.GetComponent<SpriteRenderer>().sprite = harm_idle_blue_eyes_cry_2;
        }
        // The negative x scale mirrors the dog. From 25 to 28 the view eases out toward size 6.
        if (fcount10 >= 24f && fcount10 < 25f)
        {
            harm.GetComponent<SpriteRenderer>().sprite = harm_idle_blue_eyes;
            dog.GetComponent<Animator>().SetInteger("numbers", 2);
            dog.transform.localScale = new Vector2(-7, 7);
            dog.transform.position = new Vector2(-33.7f, -4.4f);
        }
        if (fcount10 >= 25f && fcount10 < 28f)
        {
            GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 6, Time.deltaTime);
        }
        // After 28, shadow_ darkens toward black, covering the last two seconds before Count1
        // loads build index 28.
        if (fcount10 > 28f )
        {
            shadow_.SetActive(true);
            shadow_.GetComponent<SpriteRenderer>().color = Color.Lerp(shadow_.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime * 2);
        }
    }
}
