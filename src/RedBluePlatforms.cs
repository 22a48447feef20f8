/*
 * Redraws a red or blue door every frame from PlatformScript's shared redOpen/blueOpen flags. It
 * picks the open or closed sprite and puts the object on layer 9 when open, or 8 when closed.
 */
using UnityEngine;

public class RedBluePlatforms : MonoBehaviour {

    public Sprite redOpen_sprite;
    public Sprite redClose_sprite;
    public Sprite blueOpen_sprite;
    public Sprite blueClose_sprite;

    public bool isRed;
    public bool isBlue;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (isBlue)
        {
            if(PlatformScript.blueOpen == true)
            {
                GetComponent<SpriteRenderer>().sprite = blueOpen_sprite;
                gameObject.layer = 9;
            }
            else
            {
                GetComponent<SpriteRenderer>().sprite = blueClose_sprite;
                gameObject.layer = 8;
            }
        }
        // Checked after the blue block, so an object flagged both red and blue ends each frame
        // with the red state.
        if (isRed)
        {
            if (PlatformScript.redOpen == true)
            {
                GetComponent<SpriteRenderer>().sprite = redOpen_sprite;
                gameObject.layer = 9;
            }
            else
            {
                GetComponent<SpriteRenderer>().sprite = redClose_sprite;
                gameObject.layer = 8;
            }
        }
        
    }
}
