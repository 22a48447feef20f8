/*
 * Animates the main menu from the camera it is attached to. Start picks a random background
 * colour, starts the music and starts a counter that ticks once a second. Update then eases the
 * camera toward white and the logo toward that colour while the buttons darken on the counter's
 * schedule. Each frame it also reads static flags on ButtonsMainMenu, ButtonsSettings,
 * ButtonsAboutUs and ButtonsLevelList to switch between the menu, settings and about screens, or
 * to slide the menu and level-list panels. Every ease is a Lerp with a time-scaled factor, so each
 * frame closes a share of the remaining gap rather than moving at a fixed speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainMenuColors : MonoBehaviour {

    /// <summary>
    /// Every object listed here needs a SpriteRenderer, since Update reads and writes their colours
    /// each frame.
    /// </summary>
    public GameObject logo, play_button, settings_button, about_us_button, sound_button, exit_button, home_button;
    /// <summary>
    /// The five text objects need a UI Text component for their colour; home_button_about_us uses a
    /// SpriteRenderer instead.
    /// </summary>
    public GameObject selrinix_text, developers_text, designer_text, soundmaker_text, progger_text, home_button_about_us;
    /// <summary>
    /// Panels slid past each other when the level list opens or closes; the level-list blocks at
    /// the end of Update keep their vertical gap fixed.
    /// </summary>
    public GameObject mainMenu, levelList;
    /// <summary>
    /// Seconds counted by Count. Update wraps count back to 0 when it reaches 9 and uses it to time
    /// the button fade-in. This class only ever increases count1.
    /// </summary>
    public int count, count1;

    /// <summary>
    /// Started in Start and afterwards only paused or resumed; this class never stops it, so
    /// turning sound back on continues from the same point.
    /// </summary>
    public AudioSource music;
    /// <summary>
    /// Colour chosen in Start and the target the logo eases toward in Update.
    /// </summary>
    Color clr;
	void Start () {
        // Each entry equals its own index, so the lookup returns the rounded number unchanged.
        int[] colors = { 0, 1, 2, 3, 4, 5};
        // Rounding a float from 0 to 5 gives 0 to 5, but the two end values are each about half as
        // likely as the middle ones. For example, only 0 to 0.5 rounds to 0, while 0.5 to 1.5
        // rounds to 1.
        int bcg_color = colors[Mathf.RoundToInt(Random.Range(0f, 5f))];
        // Indexes 0 and 4 both give black. With the rounding above, black comes up about three
        // times in ten: 0 to 0.5 plus 3.5 to 4.5, out of 0 to 5.
        if (bcg_color == 0) clr = Color.black;
        // The channels are written as 0 to 255 values and divided by 255 to fit Color's 0 to 1
        // range.
        if (bcg_color == 1) clr = new Color(33.0f / 255.0f, 50.0f / 255.0f, 22.0f / 255.0f, 1f);
        if (bcg_color == 2) clr = new Color(62.0f / 255.0f, 33.0f / 255.0f, 33.0f / 255.0f, 1.0f);
        if (bcg_color == 3) clr = new Color(62.0f / 255.0f, 33.0f / 255.0f, 58.0f / 255.0f, 1.0f);
        if (bcg_color == 4) clr = Color.black;
        if (bcg_color == 5) clr = new Color(29.0f / 255.0f, 27.0f / 255.0f, 73.0f / 255.0f, 1.0f);
        // The script must sit on a GameObject with a Camera; the camera is fetched again with
        // GetComponent on every frame in Update.
        GetComponent<Camera>().backgroundColor = clr;
        // The logo starts white while the background starts dark. Update then pulls each toward
        // the other's colour, so the two trade colours over a few seconds.
        logo.GetComponent<SpriteRenderer>().color = Color.white;
        // The first increment runs as soon as the coroutine starts, before the first wait.
        // Starting from 0, count is therefore 1 on the first frame and reaches 4 three seconds
        // after Start.
        StartCoroutine(Count());

        // Music is started even with sound off, and then held, so that Update's UnPause has
        // something to resume when sound is turned on.
        music.Play();
        if (ButtonsSettings.sound == false)
        {
            music.Pause();
        }
    }
    /// <summary>
    /// The loop never ends, so the counting goes on until the GameObject is deactivated or
    /// destroyed.
    /// </summary>
    IEnumerator Count()
    {
        while (true)
        {
            count++;
            count1++;
            yield return new WaitForSeconds(1f);
        }
    }
    void Update () {

        // Checked every frame, so a change to ButtonsSettings.sound takes effect at once. Pause
        // and UnPause keep the playback position.
        if (ButtonsSettings.sound == false)
        {
            music.Pause();
        }
        else
        {
            music.UnPause();
        }

        // Each frame closes deltaTime/2 of the remaining gap, an exponential ease. At a steady
        // frame rate the gap halves about every 1.4 seconds (ln 2 / 0.5) and never quite reaches
        // white.
        GetComponent<Camera>().backgroundColor = Color.Lerp(GetComponent<Camera>().backgroundColor, Color.white, Time.deltaTime / 2);
        logo.GetComponent<SpriteRenderer>().color = Color.Lerp(logo.GetComponent<SpriteRenderer>().color, clr, Time.deltaTime / 2);
        // The play button starts darkening once count reaches 4; settings and about follow at 5.
        // Color.Lerp clamps its factor at 1, so a frame longer than one second snaps straight to
        // black.
        if (count >= 4) { play_button.GetComponent<SpriteRenderer>().color = Color.Lerp(play_button.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime); }
        if (count >= 5)
        {
            settings_button.GetComponent<SpriteRenderer>().color = Color.Lerp(settings_button.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime);
            about_us_button.GetComponent<SpriteRenderer>().color = Color.Lerp(about_us_button.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime);
        }
        // Wrapping at 9 pauses the fade-in above. A second later count restarts at 1, and the
        // buttons resume darkening only at 4, keeping the colour they had reached. count stays at
        // 9 until the next increment a second later, so this check always sees it.
        if (count == 9) { count = 0; }

        // Runs on every frame while the flag is true. SetActive(false) in the same frame cuts the
        // fades to clear short, so these objects vanish at once and keep their partly faded colour
        // for when they are shown again.
        if (ButtonsMainMenu.settings == true)
        {
            settings_button.GetComponent<SpriteRenderer>().color = Color.Lerp(settings_button.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
            settings_button.SetActive(false);
            about_us_button.GetComponent<SpriteRenderer>().color = Color.Lerp(about_us_button.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
            about_us_button.SetActive(false);
            play_button.GetComponent<SpriteRenderer>().color = Color.Lerp(play_button.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
            play_button.SetActive(false);
            logo.GetComponent<SpriteRenderer>().color = Color.Lerp(logo.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
            logo.SetActive(false);
            // At 60 fps this pulls a sixth of the gap toward black per frame, against the 1/120
            // pull toward white earlier in Update, so black wins.
            GetComponent<Camera>().backgroundColor = Color.Lerp(GetComponent<Camera>().backgroundColor, Color.black, Time.deltaTime * 10);
            home_button.SetActive(true);
            exit_button.SetActive(true);
            sound_button.SetActive(true);
            // With a factor of 15, any frame slower than 15 fps pushes it past 1. Color.Lerp then
            // clamps it and these buttons turn fully white in one frame.
            home_button.GetComponent<SpriteRenderer>().color = Color.Lerp(home_button.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime * 15);
            exit_button.GetComponent<SpriteRenderer>().color = Color.Lerp(exit_button.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime * 15);
            sound_button.GetComponent<SpriteRenderer>().color = Color.Lerp(sound_button.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime * 15);
        }
        // Checked after the settings block. If both flags are true in one frame, these SetActive
        // calls run last and the main menu is the screen left showing.
        if (ButtonsSettings.mainMenu == true)
        {
            home_button.SetActive(false);
            exit_button.SetActive(false);
            sound_button.SetActive(false);

            settings_button.SetActive(true);
            about_us_button.SetActive(true);
            play_button.SetActive(true);
            logo.SetActive(true);
            settings_button.GetComponent<SpriteRenderer>().color = Color.Lerp(settings_button.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime);
            about_us_button.GetComponent<SpriteRenderer>().color = Color.Lerp(about_us_button.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime);
            play_button.GetComponent<SpriteRenderer>().color = Color.Lerp(play_button.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime);
        }

        // Hides the main menu like the settings block but shows the about texts instead. It does
        // not darken the background, so the camera keeps easing toward white on this screen.
        if (ButtonsMainMenu.aboutUs == true)
        {
            settings_button.GetComponent<SpriteRenderer>().color = Color.Lerp(settings_button.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
            settings_button.SetActive(false);
            about_us_button.GetComponent<SpriteRenderer>().color = Color.Lerp(about_us_button.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
            about_us_button.SetActive(false);
            play_button.GetComponent<SpriteRenderer>().color = Color.Lerp(play_button.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
            play_button.SetActive(false);
            logo.GetComponent<SpriteRenderer>().color = Color.Lerp(logo.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
            logo.SetActive(false);

            selrinix_text.SetActive(true);
            developers_text.SetActive(true);
            designer_text.SetActive(true);
            soundmaker_text.SetActive(true);
            progger_text.SetActive(true);
            home_button_about_us.SetActive(true);
            // Colours here are eased on the Text component, at ten times deltaTime, so the texts
            // reach black much faster than the timed button fade-in.
            selrinix_text.GetComponent<Text>().color = Color.Lerp(selrinix_text.GetComponent<Text>().color, Color.black, Time.deltaTime * 10);
            developers_text.GetComponent<Text>().color = Color.Lerp(developers_text.GetComponent<Text>().color, Color.black, Time.deltaTime * 10);
            designer_text.GetComponent<Text>().color = Color.Lerp(designer_text.GetComponent<Text>().color, Color.black, Time.deltaTime * 10);
            soundmaker_text.GetComponent<Text>().color = Color.Lerp(soundmaker_text.GetComponent<Text>().color, Color.black, Time.deltaTime * 10);
            progger_text.GetComponent<Text>().color = Color.Lerp(progger_text.GetComponent<Text>().color, Color.black, Time.deltaTime * 10);
            home_button_about_us.GetComponent<SpriteRenderer>().color = Color.Lerp(home_button_about_us.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime * 10);
        }
        // Undoes the about screen. The fades to clear are followed at once by SetActive(false), so
        // the texts disappear in the same frame. The main buttons come back and darken at plain
        // deltaTime, the same rate as the timed fade-in.
        if (ButtonsAboutUs.mainMenu == true)
        {

            selrinix_text.GetComponent<Text>().color = Color.Lerp(selrinix_text.GetComponent<Text>().color, Color.clear, Time.deltaTime * 10);
            developers_text.GetComponent<Text>().color = Color.Lerp(developers_text.GetComponent<Text>().color, Color.clear, Time.deltaTime * 10);
            designer_text.GetComponent<Text>().color = Color.Lerp(designer_text.GetComponent<Text>().color, Color.clear, Time.deltaTime * 10);
            soundmaker_text.GetComponent<Text>().color = Color.Lerp(soundmaker_text.GetComponent<Text>().color, Color.clear, Time.deltaTime * 10);
            progger_text.GetComponent<Text>().color = Color.Lerp(progger_text.GetComponent<Text>().color, Color.clear, Time.deltaTime * 10);
            home_button_about_us.GetComponent<SpriteRenderer>().color = Color.Lerp(home_button_about_us.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);

            selrinix_text.SetActive(false);
            developers_text.SetActive(false);
            designer_text.SetActive(false);
            soundmaker_text.SetActive(false);
            progger_text.SetActive(false);
            home_button_about_us.SetActive(false);

            settings_button.SetActive(true);
            about_us_button.SetActive(true);
            play_button.SetActive(true);
            logo.SetActive(true);
            settings_button.GetComponent<SpriteRenderer>().color = Color.Lerp(settings_button.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime);
            about_us_button.GetComponent<SpriteRenderer>().color = Color.Lerp(about_us_button.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime);
            play_button.GetComponent<SpriteRenderer>().color = Color.Lerp(play_button.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime);
        }

        // While the flag holds, both panels move together. mainMenu's target y is its own y minus
        // levelList's y, so each frame both y values change by the same step and the gap between
        // them stays fixed. With a factor of 0.05, mainMenu at y 0 and levelList at y -10 become
        // 0.5 and -9.5, still 10 apart. In the end levelList settles at the origin with mainMenu
        // 10 above it.
        if (ButtonsMainMenu.levelList == true)
        {
            // On x and z, mainMenu eases toward levelList's current values while levelList eases
            // toward 0, so both end at 0 there.
            mainMenu.transform.position = Vector3.Lerp(mainMenu.transform.position, new Vector3(levelList.transform.position.x, mainMenu.transform.position.y-levelList.transform.position.y, levelList.transform.position.z), Time.deltaTime * 3);
            levelList.transform.position = Vector3.Lerp(levelList.transform.position, Vector3.zero, Time.deltaTime * 3);
        }
        // The reverse slide: mainMenu eases back to the origin.
        if (ButtonsLevelList.mainMenu == true)
        {
            mainMenu.transform.position = Vector3.Lerp(mainMenu.transform.position, Vector3.zero, Time.deltaTime * 3);
            // levelList's target y is its own y minus mainMenu's y, so both y values again move by
            // the same step and keep their gap. From the example above, mainMenu at 10 and
            // levelList at 0 end at 0 and -10. levelList's x and z stay where they are.
            levelList.transform.position = Vector3.Lerp(levelList.transform.position, new Vector3(levelList.transform.position.x, levelList.transform.position.y - mainMenu.transform.position.y, levelList.transform.position.z), Time.deltaTime * 3);

        }


    }
}
