/*
 * Tests the splash, notice, saved-progress and main-menu scripts by building each scene in code.
 * Each test loads a build index whose action makes and fills the objects that scene would hold,
 * then runs 0.05 s frames, taps buttons and checks activity, colours, scales, statics and the
 * active scene. Menu builds the main menu most tests share, adding button scripts to the objects
 * Fill created for MainMenuColors and ScrollScript. The constructor resets the menu scripts'
 * static flags, because tests share one process and run one at a time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1 to 8: the splash, the headphones notice, saved progress and the main menu.</summary>
public class MenuTests : Host
{
    MainMenuColors menu;
    ScrollScript scroll;
    GameObject list_home;
    LoadLevels tile;

    public MenuTests()
    {
        // The scripts keep these in statics, so without this reset an earlier test's menu state
        // would carry over.
        ButtonsMainMenu.settings = ButtonsMainMenu.aboutUs = ButtonsMainMenu.levelList = false;
        ButtonsSettings.mainMenu = ButtonsAboutUs.mainMenu = ButtonsLevelList.mainMenu = false;
        ScrollScript.position = 0;
    }

    void Menu()
    {
        // Fill gives every empty field of MainMenuColors a new object named after the field, so
        // the buttons and texts used below exist before scripts are added to them.
        menu = Fill(Thing("main_camera", typeof(Camera)).AddComponent<MainMenuColors>());
        foreach (var button in new[] { menu.play_button, menu.settings_button, menu.about_us_button })
        {
            button.AddComponent<ButtonsMainMenu>();
            button.AddComponent<ButtonsAnimScript>();
        }
        foreach (var button in new[] { menu.sound_button, menu.exit_button, menu.home_button })
        {
            button.AddComponent<ButtonsSettings>();
            button.SetActive(false);
        }
        Fill(menu.sound_button.AddComponent<ButtonSoundScript>());
        menu.sound_button.AddComponent<ButtonsAnimScript>();
        // Fill named this object after its field, home_button_about_us, and here it is renamed
        // home_button.
        menu.home_button_about_us.name = "home_button";
        menu.home_button_about_us.AddComponent<ButtonsAboutUs>();
        foreach (var hidden in new[] { menu.home_button_about_us, menu.selrinix_text, menu.developers_text, menu.designer_text, menu.soundmaker_text, menu.progger_text })
        {
            hidden.SetActive(false);
        }
        // The level list starts 10 units below the menu. The slide test expects it near 0 after
        // Play and below -8 after home.
        menu.levelList.transform.position = new Vector3(0, -10, 0);
        scroll = Fill(Thing("chapters").AddComponent<ScrollScript>());
        scroll.leftButton.name = "left_button";
        scroll.rightButton.name = "right_button";
        scroll.leftButton.AddComponent<LeftRightButtons>();
        scroll.rightButton.AddComponent<LeftRightButtons>();
        list_home = Thing("home_button", typeof(BoxCollider2D), typeof(ButtonsLevelList));
        // Scene 6 is level_2's build index, and the last test expects it to become active when the
        // open tile is tapped.
        tile = Fill(Thing("level_2_tile", typeof(BoxCollider2D)).AddComponent<LoadLevels>());
        tile.numberLevel = 2;
        tile.Scene = 6;
        Thing("star", typeof(SpriteRenderer), typeof(StarLight));
        Thing("title", typeof(Text), typeof(TittleScript));
    }

    /// <summary>
    /// One tap followed by a second of frames, which is 20 frames of 0.05 s.
    /// </summary>
    void Press(GameObject button)
    {
        Tap(button);
        Run(1);
    }

    [Fact]
    public void The_splash_grows_its_preview_reads_the_first_play_flag_and_loads_its_level()
    {
        // The saved flag is true while the static starts false, so the assertion shows the splash
        // read it from PlayerPrefs within a second.
        PlayerPrefs.SetString("nofirstplaying", "true");
        TotalStats.nofirstplaying = false;
        PreviewScript splash = null;
        Load(0, () => { splash = Fill(Thing("splash").AddComponent<PreviewScript>()); splash.previewTime = 3; splash.speed = 10; splash.Level = 1; });
        Run(1);
        Assert.True(TotalStats.nofirstplaying);
        Assert.True(splash.preview.transform.localScale.x > 1.1f);
        // After one second the scene is still 0, and after two and a half it must be 1, which is
        // splash.Level.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Run(1.5f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Not yet played leads to Level 3, and already played leads to the menu at 4.
    /// </summary>
    [Theory]
    [InlineData(false, 3)]
    [InlineData(true, 4)]
    public void The_headphones_notice_fades_in_and_out_then_loads_the_first_play_or_the_menu(bool played, int next)
    {
        TotalStats.nofirstplaying = played;
        SpriteRenderer preview = null;
        Load(1, () =>
        {
            var notice = Fill(Thing("notice").AddComponent<HeadPhonesPreview>());
            notice.previewTime = 7;
            notice.Level = 3;
            preview = notice.preview.GetComponent<SpriteRenderer>();
            preview.color = Color.clear;
        });
        // The notice starts clear and is mostly visible at 3 s. It is fading at 5.5 s while still
        // on scene 1, and by 7 s (its previewTime) the next scene is active.
        Run(3);
        float shown = preview.color.a;
        Assert.True(shown > 0.8f);
        Run(2.5f);
        Assert.True(preview.color.a < shown);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Run(1.5f);
        Assert.Equal(next, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Saved_progress_unlocks_only_levels_saved_as_true_and_reads_their_times()
    {
        // Only the exact string true unlocks a level and True stays locked, so the check is
        // case-sensitive. The saved time of 75 is read as it is.
        PlayerPrefs.SetString("level_3_open", "true");
        PlayerPrefs.SetString("level_4_open", "True");
        PlayerPrefs.SetInt("level_3_time", 75);
        TotalStats.level_3_open = TotalStats.level_4_open = false;
        Load(4, () => Thing("stats", typeof(TotalStats)));
        Run(0.05f);
        Assert.Equal((true, false, 75), (TotalStats.level_3_open, TotalStats.level_4_open, TotalStats.level_3_time));
    }

    [Fact]
    public void The_menu_fades_its_colours_in_and_plays_music_only_while_sound_is_on()
    {
        Load(4, Menu);
        Run(0.05f);
        var camera = menu.GetComponent<Camera>();
        // After one frame the background's red is still low, and after 6 s it is above 0.9 while
        // the logo and play button have gone dark.
        Assert.True(camera.backgroundColor.r < 0.3f);
        Assert.True(menu.music.isPlaying);
        Run(6);
        Assert.True(camera.backgroundColor.r > 0.9f);
        Assert.True(menu.logo.GetComponent<SpriteRenderer>().color.r < 0.3f);
        Assert.True(menu.play_button.GetComponent<SpriteRenderer>().color.r < 0.3f);
        // Turning sound off stops the music within a frame. The second Load rebuilds the menu with
        // sound off, and switching sound back on starts the music again.
        ButtonsSettings.sound = false;
        Run(0.05f);
        Assert.False(menu.music.isPlaying);
        Load(4, Menu);
        Run(0.05f);
        ButtonsSettings.sound = true;
        Run(0.05f);
        Assert.True(menu.music.isPlaying);
    }

    [Fact]
    public void Pressed_buttons_shrink_or_turn_the_sound_sprite_follows_the_flag_and_stars_and_title_blink()
    {
        Load(4, Menu);
        Run(0.05f);
        var star = Object.FindObjectsOfType<StarLight>()[0].GetComponent<SpriteRenderer>();
        var title = Object.FindObjectsOfType<TittleScript>()[0].GetComponent<Text>();
        var alphas = (star.color.a, title.color.a);
        // The settings button is held without release, so it turns (negative rotation z) instead
        // of shrinking and its scale stays 1.
        Engine.MouseDown(menu.settings_button);
        Run(1);
        Assert.True(menu.settings_button.transform.localRotation.z < 0);
        Assert.Equal(1f, menu.settings_button.transform.localScale.x);
        Engine.MouseUp(menu.settings_button);
        Run(1);
        Engine.MouseDown(menu.sound_button);
        Run(0.05f);
        // Held down, the sound button shrinks by a factor of 1.5 within a frame: 1 / 1.5 ≈ 0.6667,
        // checked to four decimals. Release restores 1.
        Assert.Equal(1 / 1.5f, menu.sound_button.transform.localScale.x, 4);
        Engine.MouseUp(menu.sound_button);
        Run(0.05f);
        Assert.Equal(1f, menu.sound_button.transform.localScale.x);
        // Host turns sound on, so one tap shows the off sprite. Sprite names come from Fill, which
        // names each sprite after its field.
        Assert.Equal("sound_off_sprite", menu.sound_button.GetComponent<SpriteRenderer>().sprite.name);
        Press(menu.sound_button);
        Assert.Equal("sound_on_sprite", menu.sound_button.GetComponent<SpriteRenderer>().sprite.name);
        Assert.NotEqual(alphas, (star.color.a, title.color.a));
    }

    [Fact]
    public void Settings_open_toggle_the_sound_go_home_and_exit_quits()
    {
        Load(4, Menu);
        Press(menu.settings_button);
        Assert.Equal((true, true, true, false), (menu.home_button.activeSelf, menu.exit_button.activeSelf, menu.sound_button.activeSelf, menu.play_button.activeSelf));
        Press(menu.sound_button);
        Assert.False(ButtonsSettings.sound);
        Press(menu.home_button);
        Assert.Equal((false, true, true), (menu.home_button.activeSelf, menu.play_button.activeSelf, menu.logo.activeSelf));
        Press(menu.settings_button);
        // Quits counts the Application.quitting events raised while exit is pressed, and exactly
        // one is expected.
        Assert.Equal(1, Quits(() => Press(menu.exit_button)));
    }

    [Fact]
    public void Credits_show_their_texts_and_home_brings_the_menu_back()
    {
        Load(4, Menu);
        Press(menu.about_us_button);
        Assert.Equal((true, true, false), (menu.progger_text.activeSelf, menu.home_button_about_us.activeSelf, menu.about_us_button.activeSelf));
        Assert.True(menu.progger_text.GetComponent<Text>().color.r < 0.1f);
        Press(menu.home_button_about_us);
        Assert.Equal((false, false, true), (menu.progger_text.activeSelf, menu.home_button_about_us.activeSelf, menu.about_us_button.activeSelf));
        Press(menu.settings_button);
        Assert.Equal((false, false, true, true), (menu.logo.activeSelf, menu.play_button.activeSelf, menu.home_button.activeSelf, menu.sound_button.activeSelf));
    }

    [Fact]
    public void The_level_list_slides_in_and_back_and_its_arrows_move_between_five_chapters()
    {
        Load(4, Menu);
        Run(0.05f);
        Assert.False(scroll.leftButton.activeSelf);
        Press(scroll.leftButton);
        Assert.Equal(0, ScrollScript.position);
        Press(menu.play_button);
        Run(2);
        Assert.InRange(menu.levelList.transform.position.y, -0.1f, 0);
        Assert.True(menu.mainMenu.transform.position.y > 9);
        Press(scroll.rightButton);
        Assert.Equal((1, true), (ScrollScript.position, scroll.leftButton.activeSelf));
        // At chapter 1, chapter2 is centred at x 0 and chapter1 has moved a quarter of the screen
        // width to the left, both within one decimal.
        Assert.Equal(0, scroll.chapter2.transform.position.x, 1);
        Assert.Equal(-Screen.width / 4f, scroll.chapter1.transform.position.x, 1);
        // Three more presses reach position 4, the last of five chapters (0 to 4), where the right
        // arrow is hidden.
        for (int i = 0; i < 3; i++) Press(scroll.rightButton);
        Assert.Equal((4, false), (ScrollScript.position, scroll.rightButton.activeSelf));
        Press(list_home);
        Run(2);
        Assert.InRange(menu.mainMenu.transform.position.y, 0, 0.1f);
        Assert.True(menu.levelList.transform.position.y < -8);
    }

    [Fact]
    public void A_locked_tile_shows_closed_and_refuses_taps_and_an_open_one_shows_its_time_and_loads()
    {
        TotalStats.level_2_open = false;
        TotalStats.level_2_time = 75;
        Load(4, Menu);
        Run(0.05f);
        Press(tile.gameObject);
        // The locked tile shows the closed sprite and hides its number and time, and tapping it
        // leaves the menu (4) active.
        Assert.Equal(("closed_window", false, false), (tile.window.sprite.name, tile.number_level_text.activeSelf, tile.timeText.gameObject.activeSelf));
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
        TotalStats.level_2_open = true;
        Run(0.05f);
        // Once unlocked, the tile shows its time: 75 s becomes 1 minute 15, written 1:15.
        Assert.Equal(("opened_window", true, "1:15"), (tile.window.sprite.name, tile.number_level_text.activeSelf, tile.timeText.text));
        Press(tile.gameObject);
        Assert.Equal(6, SceneManager.GetActiveScene().buildIndex);
    }
}
