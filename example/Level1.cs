/*
 * Builds a small level entirely in code and stores it in Engine.scenes. Register maps build
 * indices 4, 5 and 6 to names and build actions, and only index 5 gets a real action, Build. Build
 * makes the player, five cells forming an L from (0,0) across to (2.4,0) and up to (2.4,1.8), the
 * arrow controls, the clock, the pause and end screens and the camera. The static fields keep the
 * latest build's objects so a host can reach them, and buttons lets a runner find a button by its
 * tap name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The editor's part for a small level_1 (build index 5), made in code: five cells from the start
/// through a blue gate and a red gate to the win cell, the player, the arrows, the clock, pause,
/// next and restart buttons, and the camera. The next button loads level_2 (6) and the home button
/// the main menu (4), both empty scenes.
/// </summary>
public static class Level1
{
    /// <summary>The buttons a tap can name.</summary>
    public static readonly Dictionary<string, GameObject> buttons = new Dictionary<string, GameObject>();
    /// <summary>
    /// These are reassigned on every Build, so they always refer to the most recent one.
    /// </summary>
    public static GameObject player, blue_gate, red_gate, camera;
    public static Text timer;

    /// <summary>
    /// Indices 4 and 6 get empty actions, so loading either one builds nothing here.
    /// </summary>
    public static void Register()
    {
        Engine.scenes[4] = ("menu", () => { });
        Engine.scenes[5] = ("level_1", Build);
        Engine.scenes[6] = ("level_2", () => { });
    }

    static GameObject Thing(string name, float x = 0, float y = 0)
    {
        var thing = new GameObject(name);
        thing.transform.position = new Vector3(x, y, 0);
        thing.AddComponent<SpriteRenderer>();
        return thing;
    }

    /// <summary>
    /// The assignment replaces any earlier entry for the same tap, so after a rebuild each tap name
    /// points at the newest button.
    /// </summary>
    static GameObject Button(string name, string tap)
    {
        var button = Thing(name);
        button.AddComponent<BoxCollider2D>();
        buttons[tap] = button;
        return button;
    }

    /// <summary>
    /// playOnAwake is cleared because a new AudioSource has it set to true by default.
    /// </summary>
    static GameObject Sound(string name)
    {
        var sound = new GameObject(name);
        sound.AddComponent<AudioSource>().playOnAwake = false;
        return sound;
    }

    /// <summary>
    /// The current player reference is copied into the PlatformScript when the cell is made, so
    /// player has to exist before any cell is built.
    /// </summary>
    static GameObject Cell(string name, float x, float y, string way)
    {
        var cell = Thing(name, x, y);
        cell.AddComponent<BoxCollider2D>();
        var platform = cell.AddComponent<PlatformScript>();
        platform.way = way;
        platform.player = player;
        platform.clr = Color.green;
        return cell;
    }

    /// <summary>
    /// A gate is a cell with RedBluePlatforms added, and exactly one of isBlue and isRed is set.
    /// Its four sprites carry only names.
    /// </summary>
    static GameObject Gate(string name, float x, float y, string way, bool blue)
    {
        var gate = Cell(name, x, y, way);
        var colours = gate.AddComponent<RedBluePlatforms>();
        colours.isBlue = blue;
        colours.isRed = !blue;
        colours.blueOpen_sprite = new Sprite { name = "blue_open" };
        colours.blueClose_sprite = new Sprite { name = "blue_closed" };
        colours.redOpen_sprite = new Sprite { name = "red_open" };
        colours.redClose_sprite = new Sprite { name = "red_closed" };
        return gate;
    }

    public static void Build()
    {
        // The player is made first because Cell and the arrow handlers copy this reference.
        player = Thing("PERS", 0, 0.65f);
        player.AddComponent<PlayerController>();
        // Cells are 1.2 apart across and 0.9 apart upward: start (0,0), blue gate (1.2,0), corner
        // (2.4,0), red gate (2.4,0.9) and win (2.4,1.8).
        Cell("start", 0, 0, "right");
        blue_gate = Gate("blue_gate", 1.2f, 0, "right_left", true);
        Cell("corner", 2.4f, 0, "up_left");
        red_gate = Gate("red_gate", 2.4f, 0.9f, "up_down", false);
        Cell("win", 2.4f, 1.8f, "win");

        var controller = new GameObject("controller");
        var slide_sound = Sound("slide_sound");
        var door_sound = Sound("open_door_sound");
        foreach (var direction in new[] { "left", "right", "up", "down" })
        {
            var arrow = Button(direction + "_button", direction);
            // Under controller, the arrows stop being active in the hierarchy whenever controller
            // is deactivated.
            arrow.transform.parent = controller.transform;
            arrow.AddComponent<ControllerScript>();
            var handler = arrow.AddComponent<MouseHandler>();
            handler.player = player;
            handler.slide_sound_pers = slide_sound;
            handler.open_door_sound = door_sound;
            // These are layer bit masks. 1 << 8 is 256 (layer 8), 1 << 9 is 512 (layer 9), and
            // platform is 1 | 256 | 512 = 769, covering layers 0, 8 and 9. Every cell built here
            // keeps the default layer 0.
            handler.closed = 1 << 8;
            handler.open = 1 << 9;
            handler.platform = 1 | 1 << 8 | 1 << 9;
            handler.idle_sprite = new Sprite { name = "idle" };
            handler.moving_horiz_sprite = new Sprite { name = "moving_horiz" };
            handler.moving_up_sprite = new Sprite { name = "moving_up" };
            handler.moving_down_sprite = new Sprite { name = "moving_down" };
        }

        var clock = new GameObject("timer");
        timer = clock.AddComponent<Text>();
        clock.AddComponent<TimerScript>();

        var pause_button = Button("pause_button", "pause");
        pause_button.AddComponent<ButtonPause>();
        var pause = new GameObject("pause").AddComponent<PauseScript>();
        pause.pause_panel = Thing("pause_panel");
        pause.shadow = Thing("shadow");
        pause.shadowColor = new Color(0, 0, 0, 0.5f);
        pause.play_button = Button("play_button", "play");
        pause.play_button.AddComponent<ButtonPause>();
        pause.home_button = Button("home_button", "home");
        pause.home_button.AddComponent<ButtonPause>();
        pause.exit_button = Thing("exit_button");

        var end = new GameObject("level_end").AddComponent<NextLevelLoad>();
        end.pause_button = pause_button;
        end.shadow = Thing("end_shadow");
        end.shadowColor = new Color(0, 0, 0, 0.5f);
        end.next_button1 = Thing("next_button1");
        end.next_button2 = Thing("next_button2");
        end.next_button = Button("next_button", "next");
        var next = end.next_button.AddComponent<ButtonNextLevelLoad>();
        // Index 6 is the level_2 entry set in Register.
        next.scene = 6;
        next.openedLevel = 2;

        var restart = Button("restart_button", "restart");
        restart.AddComponent<ButtonRestart>();
        restart.AddComponent<AdsScript>();

        // Each listed object was made through Thing, so GetComponent finds a SpriteRenderer. A
        // clear colour hides the object while it stays active.
        foreach (var hidden in new[] { pause.shadow, pause.play_button, pause.home_button, pause.exit_button, end.shadow })
        {
            hidden.GetComponent<SpriteRenderer>().color = Color.clear;
        }

        camera = new GameObject("main_camera");
        // At z = -10 the camera sits in front of the z = 0 plane that holds everything else.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<newcam>().target = player.transform;
        var opening = camera.AddComponent<StartLevelCamera>();
        opening.camera_speed = 0.5f;
        opening.time = 2;
        opening.start_scale = 3;
    }
}
