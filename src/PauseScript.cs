/*
 * Animates the pause overlay from the shared ButtonPause.ispause flag. While paused, it fades the
 * shadow to shadowColor and the three buttons to white, and slowly tilts the panel toward 30
 * degrees. While not paused, it fades them all to clear, faster. The panel's rotation snaps back
 * only once the shadow counts as clear.
 */
using UnityEngine;


public class PauseScript : MonoBehaviour
{

    public GameObject pause_panel;
    public GameObject shadow;
    public GameObject play_button;
    public GameObject exit_button;
    public GameObject home_button;
    public Color shadowColor;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {   
        // Unity's Color == compares approximately, so the tilt resets once the fade-out brings the
        // shadow close enough to clear, not at the moment of unpausing.
        if (shadow.GetComponent<SpriteRenderer>().color == Color.clear)
        {
            pause_panel.transform.localRotation = Quaternion.identity;
        }
        if (ButtonPause.ispause == true)
        {
            shadow.GetComponent<SpriteRenderer>().color = Color.Lerp(shadow.GetComponent<SpriteRenderer>().color, shadowColor, Time.deltaTime * 4);
            play_button.GetComponent<SpriteRenderer>().color = Color.Lerp(play_button.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime * 1.2f);
            exit_button.GetComponent<SpriteRenderer>().color = Color.Lerp(exit_button.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime * 1.2f);
            home_button.GetComponent<SpriteRenderer>().color = Color.Lerp(home_button.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime * 1.2f);
            // A factor of 0.2 is slow: at 60 fps it covers about 0.3% of the remaining angle per
            // frame, so the tilt keeps creeping while paused.
            pause_panel.transform.localRotation = Quaternion.Lerp(pause_panel.transform.localRotation, Quaternion.Euler(0, 0, 30), Time.deltaTime * 0.2f);
        }
        if (ButtonPause.ispause == false)
        {
            // The unpaused rates (5 and 10) are higher than the paused ones, so hiding is quicker
            // than showing.
            shadow.GetComponent<SpriteRenderer>().color = Color.Lerp(shadow.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 5);
            play_button.GetComponent<SpriteRenderer>().color = Color.Lerp(play_button.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
            exit_button.GetComponent<SpriteRenderer>().color = Color.Lerp(exit_button.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
            home_button.GetComponent<SpriteRenderer>().color = Color.Lerp(home_button.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime * 10);
        }
    }
}
