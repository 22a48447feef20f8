/*
 * Plays a short timed scene: Update shows dialogue lines, reveals cup, turns creator and moves it
 * left, then switches to a black background with green text.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MegaPashalkaScript : MonoBehaviour
{
    public Text dialog;
    public GameObject cup;
    public GameObject creator;

	void Start () 
    {
        StartCoroutine(Count());
    }

    /// <summary>
    /// The coroutine raises count before its first wait, so it is 1 right after Start and reaches n
    /// about n−1 seconds later.
    /// </summary>
    public int count = 0;
    IEnumerator Count()
    {
        while (true)
        {
            count += 1;
            yield return new WaitForSeconds(1);
        }
    }

    void Update ()
    {
	    // Each test spans one integer, and set text stays until another step replaces it.
	    if(count >= 3 && count < 4)
        {
             dialog.text = "Why didnt u press GAME OVER?";   
        }
        if (count >= 5 && count < 6)
        {
            dialog.text = "U want prizze?";
        }
        if (count >= 8 && count < 9)
        {
            dialog.text = "Ok, i give it";
        }
        if (count >= 10 && count < 11)
        {
            dialog.text = "but you GAME OVER, ok?";
        }
        if (count >= 13 && count < 14)
        {
            dialog.text = "";
        }
        if (count >= 15 && count < 16)
        {
            cup.SetActive(true);
        }
        if (count >= 17 && count < 18)
        {
            dialog.text = "I go out";
        }
        if (count >= 19 && count < 20)
        {
            creator.GetComponent<SpriteRenderer>().flipX = true;
        }
         if (count >= 21 && count < 25)
         {
             // The shift is per frame, so over these four seconds at 60 fps creator moves about 24
             // units left.
             creator.transform.position -= new Vector3(0.1f, 0, 0);
         }
         if(count >= 26)
         {
             GetComponent<Camera>().backgroundColor = Color.black;
             dialog.color = Color.green;
             dialog.fontSize = 8;
             dialog.lineSpacing = 3;
             dialog.text = "11010001100001111000011100001111001 \n110010111011101100100\n10111101011110";
         }
	}
}
