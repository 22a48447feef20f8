/*
 * Loads each story scene with a hand-built player and camera, then checks by elapsed time and by
 * player placement what the scene's script does: fades, camera targets, controller lock, saves and
 * the next scene load. Story builds the scene objects inside the load callback, so a scene that
 * reloads itself rebuilds them and bumps builds. Step puts a platform and the player at a fresh
 * spot and lets a tenth of a second run, so the script can react to the way set on that platform.
 * Timings add up across Run calls, so each check sits at a cumulative time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Jobs 17 to 25: the intros, the level openings, the mushroom, the endings and the secret dialog.</summary>
public class StoryTests : Host
{
    /// <summary>
    /// The player object of the latest Story build; it is reassigned on every build, including a
    /// scene's own reload, so Step always moves the current player.
    /// </summary>
    GameObject pers;
    /// <summary>
    /// Counts Story builds in this test instance; the ending 3 test expects 2 after its restart
    /// reload.
    /// </summary>
    int builds;
    /// <summary>
    /// Static, so it keeps growing across tests and every Step spot is new: first x 100, then 110,
    /// then 120.
    /// </summary>
    static int spot;

    /// <summary>Loads a scene whose camera carries the script, with its fields filled in, then runs its first frame.</summary>
    T Story<T>(int index, System.Action<T> setup = null) where T : MonoBehaviour, new()
    {
        T script = null;
        // The callback runs during the load, so the objects belong to the loaded scene.
        Load(index, () =>
        {
            builds++;
            pers = Thing("PERS", typeof(SpriteRenderer));
            script = Thing("camera", typeof(Camera), typeof(newcam)).AddComponent<T>();
            // GetField returns null when T has no such public field and ?. then skips it, so
            // scripts with either PERS as a GameObject or pers as a Transform get the player.
            typeof(T).GetField("PERS")?.SetValue(script, pers);
            typeof(T).GetField("pers")?.SetValue(script, pers.transform);
            Fill(script, pers);
            // setup runs last, so it can override what Fill set.
            setup?.Invoke(script);
        });
        // A twentieth of a second runs the script's first frame before the test reads it.
        Run(0.05f);
        return script;
    }

    /// <summary>Puts the platform somewhere of its own with the given way, and the player on it.</summary>
    void Step(GameObject platform, string way)
    {
        platform.GetComponent<PlatformScript>().way = way;
        // Example: with spot at 3, the platform goes to x 130 and the player to (130, 0.65, 0),
        // the resting height seen as y_move in the playing tests.
        platform.transform.position = new Vector3(100 + 10 * spot++, 0, 0);
        pers.transform.position = platform.transform.position + new Vector3(0, 0.65f, 0);
        Run(0.1f);
    }

    static Transform Target(Component camera) => camera.GetComponent<newcam>().target;

    static int Scene => SceneManager.GetActiveScene().buildIndex;

    /// <summary>The scene stays for the first stretch of seconds, and the next one is loaded by the end of the second.</summary>
    static void Loads(float before, float after, int next)
    {
        // Example: Loads(9, 2, 3) expects the scene unchanged after 9 s and scene 3 by 11 s.
        int here = Scene;
        Run(before);
        Assert.Equal(here, Scene);
        Run(after);
        Assert.Equal(next, Scene);
    }

    [Fact]
    public void The_first_intro_fades_its_titles_drops_the_star_gives_input_and_night_loads_scene_3()
    {
        // The text starts clear and the controller off, so the fade-in and the later hand-over are
        // visible.
        var intro = Story<PreLevel1Script>(2, s => { s.text_minmalistic.color = Color.clear; s.controller.SetActive(false); });
        float star = intro.star_fall.transform.position.y;
        Run(8.5f);
        Assert.True(intro.text_minmalistic.color.a > 0.5f);
        Assert.True(intro.star_fall.transform.position.y < star);
        Assert.False(intro.controller.activeSelf);
        // By 19.5 s the titles have faded again and the controller is on.
        Run(11);
        Assert.True(intro.text_minmalistic.color.a < 0.1f);
        Assert.True(intro.controller.activeSelf);
        Step(intro.dog_platform4, "night");
        Assert.Equal((true, "pashalka"), (intro.shadow.activeSelf, intro.dog_platform4.GetComponent<PlatformScript>().way));
        Loads(9, 2, 3);
    }

    [Fact]
    public void Dog_platforms_open_exits_and_lock_input_for_a_few_seconds_and_the_z_s_rise_and_vanish()
    {
        var intro = Story<PreLevel1Script>(2, s =>
        {
            // The Z template sits under an inactive parent, so its own ZSleepAnimation does not
            // run and FindObjectsOfType skips it; the Z found below is a spawned one.
            var prefabs = new GameObject("prefabs");
            prefabs.SetActive(false);
            var spawn = s.zZz.AddComponent<ZSleepSpawn>();
            spawn.spawn = true;
            spawn.Z = Thing("Z", typeof(SpriteRenderer), typeof(ZSleepAnimation));
            spawn.Z.transform.parent = prefabs.transform;
            s.zZz.SetActive(false);
        });
        Run(19);
        Step(intro.dog_platform1, "dog1");
        // The dog platform gains a down exit and sets the dog animator's number to 2.
        Assert.Equal(("right_left_down", 2), (intro.dog_platform1.GetComponent<PlatformScript>().way, intro.dog.GetComponent<Animator>().GetInteger("number")));
        // At 1.5 s the controller is locked, and it returns by 4.5 s.
        Run(1.5f);
        Assert.False(intro.controller.activeSelf);
        Run(3);
        Assert.True(intro.controller.activeSelf);
        Step(intro.dog_platform3, "dog3");
        Run(7.5f);
        Assert.True(intro.zZz.activeSelf);
        var z = Object.FindObjectsOfType<ZSleepAnimation>()[0];
        float rise = z.transform.position.y;
        Run(1);
        Assert.True(z.transform.position.y > rise);
        Run(4.5f);
        // A destroyed Unity object compares to false, so this asserts the Z has gone about 5.5 s
        // after being read.
        Assert.False(z);
    }

    [Fact]
    public void The_second_intro_hands_the_camera_to_harm_and_back_and_win_saves_and_loads_the_menu()
    {
        var intro = Story<PreLevel2Script>(3);
        Step(intro.action_platform, "harm");
        Run(1.5f);
        // 1.5 s after the harm step the camera follows harm and input is off; two seconds later
        // both are back.
        Assert.Equal((intro.harm, false), (Target(intro), intro.controller.activeSelf));
        Run(2);
        Assert.Equal((intro.pers, true), (Target(intro), intro.controller.activeSelf));
        Run(1.5f);
        Assert.False(intro.harm.gameObject.activeSelf);
        // Cleared first, so the win step is seen to set it in TotalStats and PlayerPrefs before
        // menu scene 4 loads.
        TotalStats.nofirstplaying = false;
        Step(intro.action_platform, "win");
        Assert.Equal((true, "true", 4), (TotalStats.nofirstplaying, PlayerPrefs.GetString("nofirstplaying"), Scene));
    }

    [Fact]
    public void Level_5_follows_harm_which_jumps_on_the_fourth_second_then_makes_the_lower_platforms_solid()
    {
        // The collider starts off, so the check at 5.5 s shows that the script enabled it.
        var opening = Story<level5Script>(9, s => s.platform_1.GetComponent<BoxCollider2D>().enabled = false);
        Run(2.5f);
        Assert.Equal(opening.harm.transform, Target(opening));
        Run(1);
        // At 3.5 s harm moves upward with its jump sprite.
        Assert.True(opening.harm.GetComponent<Rigidbody2D>().velocity.y > 0);
        Assert.Equal("harm_jump", opening.harm.GetComponent<SpriteRenderer>().sprite.name);
        Run(2);
        Assert.Equal((false, true, true, false), (opening.harm.activeSelf, opening.platform_1.GetComponent<BoxCollider2D>().enabled, opening.traces.activeSelf, opening.platform_.activeSelf));
        Assert.Equal(opening.PERS.transform, Target(opening));
    }

    [Fact]
    public void Level_11_shows_the_cliff_while_the_player_is_on_its_platform_and_level_16_turns()
    {
        var opening = Story<Level11Script>(15);
        Assert.Equal(opening.PERS.transform, Target(opening));
        Step(opening.platform, "right_left");
        // Standing on the cliff platform moves the camera target to the cliff.
        Assert.Equal(opening.cliff.transform, Target(opening));
        var turn = Story<Level16Script>(20);
        Run(5);
        // Level16Script sits on the camera, so turn.transform is the camera's; a quaternion z
        // above 0.1 means it has rotated.
        Assert.True(turn.transform.localRotation.z > 0.1f);
    }

    [Fact]
    public void The_mushroom_goes_once_with_its_sound_growing_and_mirroring_the_player_and_hiding_the_controls()
    {
        var bonus = Story<PashalkaScript>(10);
        Assert.True(bonus.controller.activeSelf);
        Step(bonus.platform, "mushroom");
        Run(1);
        Assert.Equal((false, true, false), (bonus.mushroom.activeSelf, bonus.mushroom_sound.isPlaying, bonus.controller.activeSelf));
        // x below -1 and y above 1: grown and mirrored.
        Assert.True(bonus.PERS.transform.localScale.x < -1 && bonus.PERS.transform.localScale.y > 1);
        // Stopped by hand, so the check below shows the sound is not started again.
        bonus.mushroom_sound.Stop();
        Run(2);
        Assert.Equal(("down", false, true), (bonus.platform.GetComponent<PlatformScript>().way, bonus.mushroom_sound.isPlaying, bonus.controller.activeSelf));
    }

    [Fact]
    public void Ending_1_shows_the_house_then_the_player_and_next_hides_the_player_and_loads_scene_26()
    {
        var ending = Story<EndLevelScript1>(24);
        Run(1);
        Assert.Equal(ending.evil_house.transform, Target(ending));
        // The house holds the camera at 1 s, and the player has it back by 10 s.
        Run(9);
        Assert.Equal(ending.PERS.transform, Target(ending));
        Step(ending.platform, "next");
        Assert.Equal(Color.clear, ending.PERS.GetComponent<SpriteRenderer>().color);
        Run(4);
        Assert.Equal(26, Scene);
    }

    [Fact]
    public void Ending_2_stops_the_dog_s_z_s_and_the_open_bag_loads_scene_27()
    {
        // A spawner is added with spawn on, so stop_z can be seen turning it off.
        var ending = Story<EndLevelScript2>(23, s => { var z = s.dog_z.AddComponent<ZSleepSpawn>(); z.spawn = true; z.Z = new GameObject("Z"); });
        Step(ending.platform_1, "stop_z");
        Assert.False(ending.dog_z.GetComponent<ZSleepSpawn>().spawn);
        Step(ending.platform_2, "open_bag");
        Run(1.5f);
        Assert.Equal((false, true), (ending.controller.activeSelf, ending.dog_pant_sound.isPlaying));
        // The scene stays for 15 s after the checks and is 27 by 16.5 s.
        Loads(15, 1.5f, 27);
    }

    [Fact]
    public void Ending_3_walks_the_dog_ahead_restart_reloads_and_harm_runs_the_last_sequence_to_scene_28()
    {
        var ending = Story<EndLevelScript3>(22);
        Run(5);
        Step(ending.platform_1, "dog_1");
        Run(2);
        // Two seconds after dog_1 the dog has walked left past x -8.
        Assert.True(ending.dog.transform.position.x < -8);
        Step(ending.platform_8, "harm");
        Assert.Equal((true, ending.harm.transform), (ending.harm.activeSelf, Target(ending)));
        Run(1);
        // A second after harm, the dead sound has played past its first second.
        Assert.True(ending.dead_sound.time > 1);
        // Restart reloads the scene; the Story callback runs again, so builds reaches 2 and pers
        // is the new player.
        Step(ending.platform_7, "restart");
        Run(3);
        Assert.Equal(2, builds);
        // The earlier script went with the old scene, so the new instance is looked up.
        ending = Object.FindObjectsOfType<EndLevelScript3>()[0];
        Step(ending.platform_9, "harm_1");
        // harm_1 starts the last sequence: still scene 22 after 54 s, scene 28 by 56 s.
        Loads(54, 2, 28);
    }

    [Fact]
    public void Ending_4_zooms_out_lets_tap_to_game_over_quit_from_45_s_and_loads_scene_29_at_362_s()
    {
        var ending = Story<EndLevelScript4>(25, s => s.tap_to_game_over.AddComponent<ButtonTapToGameOver>());
        Run(40);
        // At 40 s the tap gives no quit; at 45 s it gives one.
        Assert.Equal(0, Quits(() => Tap(ending.tap_to_game_over)));
        // An orthographicSize above 7 shows the zoom-out.
        Assert.True(ending.GetComponent<Camera>().orthographicSize > 7);
        Run(5);
        Assert.Equal(1, Quits(() => Tap(ending.tap_to_game_over)));
        // At 45 + 315.5 = 360.5 s it is still scene 25; by 362.5 s scene 29 has loaded.
        Loads(315.5f, 2, 29);
    }

    [Fact]
    public void The_secret_dialog_speaks_on_its_seconds_shows_the_cup_walks_the_creator_off_and_the_cup_moves_to_the_tap()
    {
        // The cup starts hidden, so its appearance by 14.5 s can be checked.
        var secret = Story<MegaPashalkaScript>(28, s => { s.cup.SetActive(false); s.cup.AddComponent<MouseCup>(); });
        Run(2.5f);
        Assert.Equal("Why didnt u press GAME OVER?", secret.dialog.text);
        Run(12);
        Assert.True(secret.cup.activeSelf);
        Run(10);
        Assert.True(secret.creator.GetComponent<SpriteRenderer>().flipX && secret.creator.transform.position.x < -1);
        Run(2);
        string last = secret.dialog.text;
        Run(5);
        // From 26.5 s to 31.5 s the text stays the same, now styled at size 8 in green.
        Assert.Equal((last, 8, Color.green), (secret.dialog.text, secret.dialog.fontSize, secret.dialog.color));
        // The pointer sits three quarters across and a quarter up; after the press the cup's
        // viewport point, rounded to three places, is that same (0.75, 0.25).
        Input.mousePosition = new Vector3(Screen.width * 0.75f, Screen.height * 0.25f, 0);
        Engine.MouseDown(secret.cup);
        var view = secret.GetComponent<Camera>().WorldToViewportPoint(secret.cup.transform.position);
        Assert.Equal((0.75f, 0.25f), ((float)System.Math.Round(view.x, 3), (float)System.Math.Round(view.y, 3)));
    }
}
