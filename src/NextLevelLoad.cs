/*
 * Shows the next-level button once the player stands on a platform whose way is "win". It then
 * hides the pause button and, each frame, fades two button sprites toward black and the shadow
 * toward shadowColor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class NextLevelLoad : MonoBehaviour
{
    public GameObject pause_button;
    public GameObject shadow;
    public Color shadowColor;
    public GameObject next_button1;
    public GameObject next_button2;
    public GameObject next_button;

    // Use this for initialization
    void Start()
    {
        next_button.SetActive(false);
        // Clears the static way left over from a previous scene, so "win" cannot be seen before
        // any platform reports.
        PlatformScript.current_platform_way = string.Empty;
    }

    // Update is called once per frame
    void Update()
    {
        if (PlatformScript.current_platform_way == "win")
        {
            next_button.SetActive(true);
            pause_button.SetActive(false);
            // Lerp by Time.deltaTime moves a fraction of the remaining gap each frame, so the
            // colours approach their targets without reaching them in a fixed time.
            next_button1.GetComponent<SpriteRenderer>().color = Color.Lerp(next_button1.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime);
            next_button2.GetComponent<SpriteRenderer>().color = Color.Lerp(next_button2.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime);
            shadow.GetComponent<SpriteRenderer>().color = Color.Lerp(shadow.GetComponent<SpriteRenderer>().color, shadowColor, Time.deltaTime);
        }
    }
}
