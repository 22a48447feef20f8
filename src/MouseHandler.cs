/*
 * Turns presses on four on-screen direction buttons into one-cell moves of the player, and toggles
 * the shared red and blue door flags. Each button carries this component, and the code tells the
 * buttons apart by their GameObject name. OnMouseDown checks the current platform's allowed
 * directions (PlatformScript.current_platform_way) and runs physics overlap probes at the
 * destination. If the move is allowed, it shifts the static target x_move/y_move. Update on every
 * instance eases the player toward that target and restores the idle sprite on arrival;
 * PlayerController reads the static moving_* flags to flip the sprite.
 */
using UnityEngine;
using System.Collections;

public class MouseHandler : MonoBehaviour
{
    [Header("Objects")]
    public GameObject player;

    /// <summary>
    /// Static target position shared by all four button instances. Each accepted press moves it by
    /// one cell, 1.2 horizontally or 0.9 vertically, and Update eases the player toward it every
    /// frame.
    /// </summary>
    public static float x_move;
    /// <summary>
    /// Target before the latest press. OnMouseDown copies x_move/y_move here only after moving, so
    /// during a press these still hold the cell being left, and the door check probes that cell.
    /// </summary>
    public static float tx_move;
    public static float y_move = 0.5f;
    public static float ty_move = 0.5f;

    /// <summary>
    /// Direction of the latest accepted press. All four are cleared at the start of each press, so
    /// at most one is true, and it stays true until the next press.
    /// </summary>
    public static bool moving_right;
    public static bool moving_left;
    public static bool moving_up;
    public static bool moving_down;

    /// <summary>
    /// Last direction moved. A press in the opposite direction sets reversal, marking a move back
    /// the way the player came. Starts as right to match PlayerController.IsFacingRight.
    /// </summary>
    public static bool right = true;
    public static bool left;
    public static bool up;
    public static bool down;
    /// <summary>
    /// True when the latest accepted move goes opposite to the previous direction, e.g. right was
    /// last and left is pressed. Such a move, when it leaves a cell on the open layer, does not
    /// toggle the doors.
    /// </summary>
    public bool reversal;

    public GameObject slide_sound_pers;
    public GameObject open_door_sound;

    private AudioSource slide_sound;

    public static bool moving;

    public LayerMask closed;
    public LayerMask open;
    public LayerMask platform;

    public Sprite moving_up_sprite;
    public Sprite moving_down_sprite;
    public Sprite moving_horiz_sprite;
    public Sprite idle_sprite;

    /// <summary>
    /// Grows by 0.0005 each time the Count coroutine started on release resumes. It is zeroed when
    /// a press lands on a platform.
    /// </summary>
    public float count;

    // Use this for initialization
    void Start()
    {
        x_move = 0;
        // The player stands 0.65 above the platform it is on. Every platform probe below subtracts
        // this 0.65 to reach the platform centre, and PlatformScript adds the same offset.
        y_move = 0.65f;
        // The previous target starts equal to the target, so the first door check probes the
        // starting cell.
        tx_move = x_move;
        ty_move = y_move;
        // Clears the shared pause flag so the scene starts unpaused.
        ButtonPause.ispause = false;
        reversal = false;
    }

    /// <summary>
    /// Adds 0.0005 per wait. WaitForSeconds resumes at most once per frame, so the step lands about
    /// once per frame rather than 2000 times a second.
    /// </summary>
    IEnumerator Count()
    {
        while (true)
        {
            count += 0.0005f;
            yield return new WaitForSeconds(0.0005f);
        }
    }

    /// <summary>
    /// Each release starts another Count loop. These loops are stopped only by StopAllCoroutines in
    /// a press that finds a platform under the target.
    /// </summary>
    public void OnMouseUp()
    {
        StartCoroutine(Count());
    }

    public void OnMouseDown()
    {
        // Clearing the flags first means a rejected press leaves no direction set, so
        // PlayerController sees no move.
        moving_right = false;
        moving_left = false;
        moving_down = false;
        moving_up = false;

        // The slide AudioSource is fetched only while sound is enabled, and every Play below is
        // guarded by the same flag.
        if (ButtonsSettings.sound)
        {
            slide_sound = slide_sound_pers.GetComponent<AudioSource>();
        }

        // Acts only when the current target has a platform under it (radius 0.005, at target y
        // minus 0.65). Otherwise the whole press is ignored, including the coroutine stop.
        if (Physics2D.OverlapCircle(new Vector2(x_move, y_move - 0.65f), 0.005f, platform))
        {
            StopAllCoroutines();
            count = 0;
            reversal = false;
            // Only the four button names tested below react to a press.
            if (gameObject.name == "left_button")
            {
                // Left is allowed only if the current platform's way string is one of these eight,
                // each of which contains "left".
                if (PlatformScript.current_platform_way == "left" || PlatformScript.current_platform_way == "right_left" ||
                PlatformScript.current_platform_way == "right_left_down" || PlatformScript.current_platform_way == "right_left_up" ||
                PlatformScript.current_platform_way == "up_left" || PlatformScript.current_platform_way == "down_left" ||
                PlatformScript.current_platform_way == "left_up_down" || PlatformScript.current_platform_way == "right_left_up_down")
                {
                    // The destination one step left must not overlap the closed layer (radius
                    // 0.01) and must have a platform (radius 0.005). For example, from x_move 1.2,
                    // y_move 0.65 the probe sits at (0, 0).
                    if (Physics2D.OverlapCircle(new Vector2(x_move - 1.2f, y_move - 0.65f), 0.01f, closed) == false &&
                            Physics2D.OverlapCircle(new Vector2(x_move - 1.2f, y_move - 0.65f), 0.005f, platform))
                    {
                        // Coming from a rightward move makes this a reversal.
                        if (right)
                        {
                            reversal = true;
                        }
                        right = false;
                        left = true;
                        up = false;
                        down = false;
                        x_move -= 1.2f;
                        moving_left = true;
                        player.GetComponent<SpriteRenderer>().sprite = moving_horiz_sprite;
                        if (ButtonsSettings.sound) slide_sound.Play();
                        // Door toggle: probes the cell just left, because tx_move/ty_move are not
                        // updated yet. If that cell is on the closed layer, or on the open layer
                        // and this move is not a reversal, both colour flags flip together.
                        if (Physics2D.OverlapCircle(new Vector2(tx_move, ty_move - 0.65f), 0.01f, closed) ||
                            (Physics2D.OverlapCircle(new Vector2(tx_move, ty_move - 0.65f), 0.01f, open) && !reversal))
                        {
                            PlatformScript.blueOpen = !PlatformScript.blueOpen;
                            PlatformScript.redOpen = !PlatformScript.redOpen;
                            if (ButtonsSettings.sound) open_door_sound.GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }

            if (gameObject.name == "right_button")
            {
                if (PlatformScript.current_platform_way == "right" || PlatformScript.current_platform_way == "right_left" ||
                    PlatformScript.current_platform_way == "right_left_down" || PlatformScript.current_platform_way == "right_left_up" ||
                    PlatformScript.current_platform_way == "down_right" || PlatformScript.current_platform_way == "up_right" ||
                    PlatformScript.current_platform_way == "right_up_down" || PlatformScript.current_platform_way == "right_left_up_down")
                {
                    // Same two checks, one step (1.2) to the right.
                    if (Physics2D.OverlapCircle(new Vector2(x_move + 1.2f, y_move - 0.65f), 0.01f, closed) == false
                            && Physics2D.OverlapCircle(new Vector2(x_move + 1.2f, y_move - 0.65f), 0.005f, platform))
                    {
                        // Coming from a leftward move makes this a reversal.
                        if (left)
                        {
                            reversal = true;
                        }
                        right = true;
                        left = false;
                        up = false;
                        down = false;
                        x_move += 1.2f;
                        moving_right = true;
                        player.GetComponent<SpriteRenderer>().sprite = moving_horiz_sprite;
                        if (ButtonsSettings.sound) slide_sound.Play();
                        if (Physics2D.OverlapCircle(new Vector2(tx_move, ty_move - 0.65f), 0.01f, closed) ||
                            (Physics2D.OverlapCircle(new Vector2(tx_move, ty_move - 0.65f), 0.01f, open) && !reversal))
                        {
                            PlatformScript.blueOpen = !PlatformScript.blueOpen;
                            PlatformScript.redOpen = !PlatformScript.redOpen;
                            if (ButtonsSettings.sound) open_door_sound.GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }

            if (gameObject.name == "up_button")
            {
                if (PlatformScript.current_platform_way == "up" || PlatformScript.current_platform_way == "up_left" ||
                    PlatformScript.current_platform_way == "up_right" || PlatformScript.current_platform_way == "right_left_up" ||
                    PlatformScript.current_platform_way == "up_down" || PlatformScript.current_platform_way == "right_up_down" ||
                    PlatformScript.current_platform_way == "left_up_down" || PlatformScript.current_platform_way == "right_left_up_down")
                {
                    // Vertical steps are 0.9: from y_move 0.65 the probe sits at 0.65 + 0.9 - 0.65
                    // = 0.9.
                    if (Physics2D.OverlapCircle(new Vector2(x_move, y_move + 0.9f - 0.65f), 0.01f, closed) == false
                            && Physics2D.OverlapCircle(new Vector2(x_move, y_move + 0.9f - 0.65f), 0.005f, platform))
                    {
                        // Coming from a downward move makes this a reversal.
                        if (down)
                        {
                            reversal = true;
                        }
                        down = false;
                        up = true;
                        right = false;
                        left = false;
                        y_move += 0.9f;
                        moving_up = true;
                        player.GetComponent<SpriteRenderer>().sprite = moving_up_sprite;
                        if (ButtonsSettings.sound) slide_sound.Play();
                        if (Physics2D.OverlapCircle(new Vector2(tx_move, ty_move - 0.65f), 0.01f, closed) ||
                            (Physics2D.OverlapCircle(new Vector2(tx_move, ty_move - 0.65f), 0.01f, open) && !reversal))
                        {
                            PlatformScript.blueOpen = !PlatformScript.blueOpen;
                            PlatformScript.redOpen = !PlatformScript.redOpen;
                            if (ButtonsSettings.sound) open_door_sound.GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }

            if (gameObject.name == "down_button")
            {
                if (PlatformScript.current_platform_way == "down" || PlatformScript.current_platform_way == "down_left" ||
                    PlatformScript.current_platform_way == "down_right" || PlatformScript.current_platform_way == "right_left_down" ||
                    PlatformScript.current_platform_way == "up_down" || PlatformScript.current_platform_way == "right_up_down" ||
                    PlatformScript.current_platform_way == "left_up_down" || PlatformScript.current_platform_way == "right_left_up_down")
                {
                    // A step down probes 0.9 below the current platform centre.
                    if (Physics2D.OverlapCircle(new Vector2(x_move, y_move - 0.9f - 0.65f), 0.01f, closed) == false
                            && Physics2D.OverlapCircle(new Vector2(x_move, y_move - 0.9f - 0.65f), 0.005f, platform))
                    {
                        // Coming from an upward move makes this a reversal.
                        if (up)
                        {
                            reversal = true;
                        }
                        up = false;
                        down = true;
                        right = false;
                        left = false;
                        y_move -= 0.9f;
                        moving_down = true;
                        player.GetComponent<SpriteRenderer>().sprite = moving_down_sprite;
                        if (ButtonsSettings.sound) slide_sound.Play();
                        if (Physics2D.OverlapCircle(new Vector2(tx_move, ty_move - 0.65f), 0.01f, closed) ||
                            (Physics2D.OverlapCircle(new Vector2(tx_move, ty_move - 0.65f), 0.01f, open) && !reversal))
                        {
                            PlatformScript.blueOpen = !PlatformScript.blueOpen;
                            PlatformScript.redOpen = !PlatformScript.redOpen;
                            if (ButtonsSettings.sound) open_door_sound.GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }

            //перемещение
            tx_move = x_move;
            // The previous-target copy is taken after all four branches, even when no move
            // happened. This is what lets the door checks above see the cell occupied before this
            // press.
            ty_move = y_move;
        }
    }

    void Update()
    {
        // Within 0.1 of the target on both axes, the sprite goes back to idle. The moving sprite
        // set by a press stays until the player gets that close.
        if (player.transform.position.x > x_move - 0.1f)
        {
            if (player.transform.position.x < x_move + 0.1f)
            {
                if (player.transform.position.y > y_move - 0.1f)
                {
                    if (player.transform.position.y < y_move + 0.1f)
                    {
                        player.GetComponent<SpriteRenderer>().sprite = idle_sprite;
                    }
                }
            }
        }
        // Lerp by Time.deltaTime * 2 covers that fraction of the remaining gap each frame. At 60
        // fps that is about 3.3%, so a 1.2 step closes by about 0.04 in the first frame and slows
        // as it nears; z is kept.
        player.transform.position = Vector3.Lerp(player.transform.position, new Vector3(x_move, y_move, player.transform.position.z), Time.deltaTime * 2);
    }
}
