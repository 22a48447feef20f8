/*
 * Each platform tests every frame whether the player is within its cell. If so, it publishes its
 * own way string into the static current_platform_way, which MouseHandler and the level scripts
 * read. It also keeps its own current_platform flag and tints itself with clr while the shared way
 * is "win".
 */
using UnityEngine;

public class PlatformScript : MonoBehaviour
{
    public string way;
    public GameObject player;
    /// <summary>
    /// Keeps the last value written; it is not cleared while the player is over no platform.
    /// </summary>
    public static string current_platform_way;
    public static bool blueOpen = true;
    public static bool redOpen = false;
    public Color clr;
    private Color start_color;
    public bool current_platform = false;


    // Use this for initialization
    void Start()
    {
        // Every platform resets the shared door flags at start to the same values, so a scene
        // begins with blue open and red closed.
        blueOpen = true;
        redOpen = false;
        start_color = GetComponent<SpriteRenderer>().color;
    }

    // Update is called once per frame
    void Update()
    {
        // The cell is 1 wide and centred 0.65 above the platform, matching MouseHandler's offset.
        // For example, a platform at (1.2, 0) accepts a player with x in (0.7, 1.7) and y in
        // (0.15, 1.15).
        if(player.transform.position.x > transform.position.x - 0.5f)
        {
            if (player.transform.position.x < transform.position.x + 0.5f)
            {
                if (player.transform.position.y > transform.position.y - 0.5f + 0.65f)
                {
                    if (player.transform.position.y < transform.position.y + 0.5f + 0.65f)
                    {
                        current_platform_way = way;
                        current_platform = true;
                    }
                    else
                    {
                        current_platform = false;
                    }
                }
                else
                {
                    current_platform = false;
                }
            }
            else
            {
                current_platform = false;
            }
        }
        else
        {
            current_platform = false;
        }
        // Every platform tints itself when any one platform has published "win".
        if (current_platform_way == "win")
        {
            GetComponent<SpriteRenderer>().color = clr;
        } else
        {
            GetComponent<SpriteRenderer>().color = start_color;
        }
    }
}
