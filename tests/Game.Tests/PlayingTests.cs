/*
 * Drives the level scene through its on-screen buttons and checks the state that MouseHandler,
 * PlatformScript, TimerScript, ButtonPause and AdsScript keep in static fields. Each test starts
 * from a fresh load made by the constructor. It then taps buttons from Level1.buttons and lets
 * time pass with Run, whose argument the clock test treats as seconds. Horizontal moves step
 * x_move by 1.2 and the resting y_move is 0.65, so positions read as cell multiples: two rights
 * give 2.4. Static flags such as sound, ispause or countRestarts are set directly where a test
 * needs a starting state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 9 to 16, through the example's level_1 as the editor would join it.</summary>
public class PlayingTests : Host
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this load of scene 5 and one second of
    /// running happen before each test.
    /// </summary>
    public PlayingTests()
    {
        Load(5);
        Run(1);
    }

    /// <summary>
    /// Taps the named button and gives it one second of running, so a move has settled before the
    /// next tap or assertion.
    /// </summary>
    static void Press(string button)
    {
        Tap(Level1.buttons[button]);
        Run(1);
    }

    static void Walk(params string[] taps)
    {
        foreach (var tap in taps) Press(tap);
    }

    /// <summary>
    /// The right arrow's MouseHandler holds the sound objects the tests inspect.
    /// </summary>
    static MouseHandler Arrow => Level1.buttons["right"].GetComponent<MouseHandler>();

    [Fact]
    public void An_arrow_moves_the_target_one_cell_and_the_player_eases_there_with_the_camera()
    {
        var renderer = Level1.player.GetComponent<SpriteRenderer>();
        // Tapped without Run, so the moving sprite and the slide sound can be seen before the ease
        // ends.
        Tap(Level1.buttons["right"]);
        Assert.Equal("moving_horiz", renderer.sprite.name);
        Assert.True(Arrow.slide_sound_pers.GetComponent<AudioSource>().isPlaying);
        Run(2);
        // One right press from the start: x goes from 0 to 0 + 1.2 = 1.2, with y at the resting
        // 0.65.
        Assert.Equal((1.2f, 0.65f), (MouseHandler.x_move, MouseHandler.y_move));
        Assert.Equal("right_left", PlatformScript.current_platform_way);
        Assert.Equal("idle", renderer.sprite.name);
        // The camera has followed to about the player's 1.2.
        Assert.InRange(Level1.camera.transform.position.x, 1.0f, 1.3f);
        Press("left");
        Assert.True(Level1.player.transform.localScale.x < 0);
        // Here up leaves the position at (0, 0.65), yet the mirrored facing from the left press is
        // kept.
        Press("up");
        Assert.Equal((0f, 0.65f), (MouseHandler.x_move, MouseHandler.y_move));
        Assert.True(Level1.player.transform.localScale.x < 0);
    }

    [Fact]
    public void A_move_needs_an_exit_in_the_way_and_a_platform_beyond_it()
    {
        Press("left");
        Press("down");
        Assert.Equal((0f, 0.65f), (MouseHandler.x_move, MouseHandler.y_move));
        // Forcing a way with a left exit still gives no move from x 0, as there is no platform
        // further left; Tap alone is enough since a refused move changes nothing.
        PlatformScript.current_platform_way = "right_left";
        Tap(Level1.buttons["left"]);
        Assert.Equal(0f, MouseHandler.x_move);
    }

    [Fact]
    public void With_sound_off_a_move_is_silent()
    {
        // Sound off must not stop the move itself, only its sound.
        ButtonsSettings.sound = false;
        Press("right");
        Assert.Equal(1.2f, MouseHandler.x_move);
        Assert.False(Arrow.slide_sound_pers.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void Leaving_a_gate_flips_blue_and_red_and_a_closed_gate_blocks()
    {
        // Going right twice passes out of the gate cell at 1.2 to 2.4, which closes blue and opens
        // red.
        Walk("right", "right");
        Assert.False(PlatformScript.blueOpen);
        Assert.True(PlatformScript.redOpen);
        Assert.True(Arrow.open_door_sound.GetComponent<AudioSource>().isPlaying);
        // Layer and sprite change together: blue goes to layer 8 with blue_closed, red to layer 9
        // with red_open.
        Assert.Equal((8, "blue_closed"), (Level1.blue_gate.layer, Level1.blue_gate.GetComponent<SpriteRenderer>().sprite.name));
        Assert.Equal((9, "red_open"), (Level1.red_gate.layer, Level1.red_gate.GetComponent<SpriteRenderer>().sprite.name));
        Press("left");
        // The left press is refused by the now closed blue gate, so x stays 2.4.
        Assert.Equal(2.4f, MouseHandler.x_move);
    }

    [Fact]
    public void A_closed_gate_blocks_before_any_flip_and_stepping_back_out_of_a_gate_keeps_the_colours()
    {
        // Places the player at 2.4 on an up_down cell without walking there, so no gate flip has
        // happened; up is refused and y stays 0.65.
        PlatformScript.current_platform_way = "up_down";
        MouseHandler.x_move = 2.4f;
        Tap(Level1.buttons["up"]);
        Assert.Equal(0.65f, MouseHandler.y_move);
        MouseHandler.x_move = 0;
        // Right into the gate cell and back left ends at x 0, with blue still open and red closed.
        Walk("right", "left");
        Assert.Equal(0f, MouseHandler.x_move);
        Assert.True(PlatformScript.blueOpen);
        Assert.False(PlatformScript.redOpen);
    }

    [Fact]
    public void The_clock_counts_whole_seconds_as_m_s_not_while_paused_and_shows_next_when_won()
    {
        int start = TimerScript.seconds;
        Run(2);
        Assert.Equal(start + 2, TimerScript.seconds);
        ButtonPause.ispause = true;
        // 65 seconds shows as "1:5": minutes, a colon, then seconds without zero padding; three
        // paused seconds leave it at 65.
        TimerScript.seconds = 65;
        Run(3);
        Assert.Equal((65, "1:5"), (TimerScript.seconds, Level1.timer.text));
        ButtonPause.ispause = false;
        // right, right, up, up is the path to the win cell, also used in the win test.
        Walk("right", "right", "up", "up");
        Assert.Equal("NEXT!", Level1.timer.text);
    }

    [Fact]
    public void Pause_and_play_fade_the_overlay_in_tilted_and_out_and_home_loads_the_menu()
    {
        var play = Level1.buttons["play"].GetComponent<SpriteRenderer>();
        Press("pause");
        Assert.True(ButtonPause.ispause);
        // The play button fades in as the pause takes hold.
        Assert.True(play.color.a > 0.5f);
        Run(5);
        // After five seconds the panel rests tilted, its rotation quaternion z between 0.1 and
        // 0.26.
        Assert.InRange(Object.FindObjectsOfType<PauseScript>()[0].pause_panel.transform.localRotation.z, 0.1f, 0.26f);
        Press("play");
        Assert.False(ButtonPause.ispause);
        Assert.True(play.color.a < 0.01f);
        Press("home");
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void On_the_win_cell_next_saves_the_time_unlocks_level_2_and_loads_it()
    {
        // Cleared first, so the assertion below proves that next set it.
        TotalStats.level_2_open = false;
        Walk("right", "right", "up", "up");
        Assert.Equal("win", PlatformScript.current_platform_way);
        Assert.Equal(Color.green, Level1.blue_gate.GetComponent<SpriteRenderer>().color);
        Assert.True(Level1.buttons["next"].activeSelf);
        Assert.False(Level1.buttons["pause"].activeSelf);
        int seconds = TimerScript.seconds;
        Press("next");
        Assert.Equal((seconds, true), (TotalStats.level_1_time, TotalStats.level_2_open));
        // The time is stored as an int and the unlock as the string "true" in PlayerPrefs, as well
        // as in TotalStats.
        Assert.Equal((seconds, "true"), (PlayerPrefs.GetInt("level_1_time"), PlayerPrefs.GetString("level_2_open")));
        Assert.Equal("level_2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Restart_reloads_the_level_and_every_fourth_tap_shows_an_ad()
    {
        // The counter starts from zero and the ad count from its current size, so only this test's
        // ads are counted.
        AdsScript.countRestarts = 0;
        int shown = Advertisement.shown.Count;
        Press("right");
        Press("restart");
        // The restart reloads the level, putting the player and x_move back at 0.
        Assert.Equal((0f, 0f), (MouseHandler.x_move, Level1.player.transform.position.x));
        Press("right");
        Assert.True(PlatformScript.blueOpen);
        // Restarts two and three show no ad; the fourth, below, shows one and resets the counter
        // to 0.
        Walk("restart", "restart");
        Assert.Equal(shown, Advertisement.shown.Count);
        Press("restart");
        Assert.Equal((0, shown + 1), (AdsScript.countRestarts, Advertisement.shown.Count));
        // A separate ad button object shows an ad on each tap, taking the count from shown + 1 to
        // shown + 3.
        var other = Thing("ad_button", typeof(BoxCollider2D), typeof(AdsScript));
        Run(0.05f);
        Tap(other);
        Tap(other);
        Assert.Equal(shown + 3, Advertisement.shown.Count);
    }

    [Fact]
    public void Music_kept_from_its_scene_plays_only_where_it_belongs_and_each_is_kept_once()
    {
        // The setup action runs while scene 0 loads and adds game music there, where it must stay
        // silent.
        Load(0, () => Thing("game_music", typeof(AudioSource), typeof(MusicGamePlay)));
        Run(0.1f);
        var game = Object.FindObjectsOfType<MusicGamePlay>().Single().GetComponent<AudioSource>();
        Assert.False(game.isPlaying);
        // In scene 4 the menu music plays and the game music, kept from scene 0, does not.
        Load(4, () => { Thing("menu_music", typeof(AudioSource), typeof(MusicMainMenu)); Thing("kept", typeof(DontDestroyMusic)); });
        Run(0.1f);
        var menu = Object.FindObjectsOfType<MusicMainMenu>().Single().GetComponent<AudioSource>();
        Assert.Equal((false, true), (game.isPlaying, menu.isPlaying));
        // Turning sound off stops the menu music within a tenth of a second.
        ButtonsSettings.sound = false;
        Run(0.1f);
        Assert.False(menu.isPlaying);
        ButtonsSettings.sound = true;
        Load(5);
        Run(0.1f);
        Assert.Equal((true, false), (game.isPlaying, menu.isPlaying));
        Assert.Single(Object.FindObjectsOfType<DontDestroyMusic>());
        Load(4);
        Run(0.1f);
        // Returning to scene 4 finds the same menu AudioSource, not a second copy, and still one
        // DontDestroyMusic.
        Assert.Equal((menu, 1), (Object.FindObjectsOfType<MusicMainMenu>().Single().GetComponent<AudioSource>(), Object.FindObjectsOfType<DontDestroyMusic>().Length));
        Assert.True(menu.isPlaying);
        // These three outlive scene loads, so they are destroyed here; Object.Destroy takes effect
        // at frame end, hence the short Run.
        foreach (var kept in new Component[] { game, menu, Object.FindObjectsOfType<DontDestroyMusic>()[0] }) Object.Destroy(kept.gameObject);
        Run(0.05f);
    }

    [Fact]
    public void A_pad_press_clears_all_four_directions_and_the_release_sets_the_one_named()
    {
        // Two flags are set first, so the press can be seen clearing them.
        ControllerScript.left = ControllerScript.down = true;
        Engine.MouseDown(Level1.buttons["up"]);
        Assert.False(ControllerScript.left || ControllerScript.down || ControllerScript.up || ControllerScript.right);
        // Only the release sets a direction, and only the one for the button released.
        Engine.MouseUp(Level1.buttons["up"]);
        Assert.True(ControllerScript.up);
        Assert.False(ControllerScript.left || ControllerScript.down || ControllerScript.right);
    }
}
