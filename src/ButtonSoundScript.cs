/*
 * Every frame, shows the on or off sprite matching the shared ButtonsSettings.sound flag, so the
 * icon follows any change to it.
 */
using UnityEngine;

public class ButtonSoundScript : MonoBehaviour
{
    public Sprite sound_off_sprite;
    public Sprite sound_on_sprite;

	void Start () 
    {
	}
	
	void Update ()
    {
        if (ButtonsSettings.sound)
        {
            GetComponent<SpriteRenderer>().sprite = sound_on_sprite;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = sound_off_sprite;
        }
	}
}
