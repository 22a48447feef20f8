/*
 * Mirrors the player horizontally to face the direction of the latest move reported by
 * MouseHandler's moving_right/moving_left flags.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public static bool IsFacingRight = true;

    // Use this for initialization
    void Start()
    {
        IsFacingRight = true;
    }

    // Update is called once per frame
    void Update()
    {
        // The flags stay set after a move, but the flip updates IsFacingRight, so each move flips
        // at most once.
        if(MouseHandler.moving_right && !IsFacingRight)
        {
            Flip();
        }
        if (MouseHandler.moving_left && IsFacingRight)
        {
            Flip();
        }
    }

    public void Flip()
    {
        IsFacingRight = !IsFacingRight;
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }
}
