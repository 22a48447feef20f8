/*
 * Plays a timed closing scene. A coroutine adds 1 to count each second. Each frame, Update sizes
 * six objects from the camera's orthographic size and slowly zooms the camera out toward 20.
 * Windows on count then switch the white dog's animation, enable and fade in a tap target, drift
 * the dog right and fade in further layers, until glitch appears at 360 and build index 29 loads
 * from 362.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndLevelScript4 : MonoBehaviour {

    public int count;
    public GameObject shadow, dog_white, tap_to_game_over, dogs_playing,smoke,glitch;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(Count());
        // The tap target's collider stays off until count reaches 45, when Update enables it
        // together with its fade-in, so earlier taps do nothing.
        tap_to_game_over.GetComponent<BoxCollider2D>().enabled = false;
    }
    IEnumerator Count()
    {

        while (true)
        {
            count += 1;
            
            yield return new WaitForSeconds(1);
        }
    }
    // Update is called once per frame
    void Update()
    {
        // The sizes are read before this frame's zoom step, so they follow the previous frame's
        // orthographic size. At size 5, dog_white, dogs_playing and smoke get scale 20,
        // tap_to_game_over gets 30, shadow gets 5 and glitch gets 1.25.
        dog_white.transform.localScale = new Vector2(GetComponent<Camera>().orthographicSize+15, GetComponent<Camera>().orthographicSize+15);
        shadow.transform.localScale = new Vector2(GetComponent<Camera>().orthographicSize, GetComponent<Camera>().orthographicSize);
        tap_to_game_over.transform.localScale = new Vector2(GetComponent<Camera>().orthographicSize + 25, GetComponent<Camera>().orthographicSize + 25);
        dogs_playing.transform.localScale = new Vector2(GetComponent<Camera>().orthographicSize + 15, GetComponent<Camera>().orthographicSize + 15);
        smoke.transform.localScale = new Vector2(GetComponent<Camera>().orthographicSize + 15, GetComponent<Camera>().orthographicSize + 15);
        glitch.transform.localScale = new Vector2(GetComponent<Camera>().orthographicSize/4 , GetComponent<Camera>().orthographicSize/4);
        // At 60 fps, deltaTime / 30 closes about 0.06% of the gap to 20 per frame, so the zoom-out
        // creeps along over minutes.
        GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 20, Time.deltaTime/30);

        if (count < 45)
        {
            dog_white.GetComponent<Animator>().SetInteger("numbers",1);
        }
       

        if (count >= 45 )
        {
            tap_to_game_over.GetComponent<BoxCollider2D>().enabled = true;
            shadow.GetComponent<SpriteRenderer>().color = Color.Lerp(shadow.GetComponent<SpriteRenderer>().color, Color.black, Time.deltaTime * 2);
            dog_white.GetComponent<SpriteRenderer>().color = Color.Lerp(dog_white.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime * 2);
            tap_to_game_over.GetComponent<SpriteRenderer>().color = Color.Lerp(tap_to_game_over.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime * 2);
        }
        // The animator integer stays 1 through tick 46 (ticks 45 and 46 set nothing), is 2 from 47
        // to 70, and returns to 1 from 71.
        if (count >= 47 && count <71)
        {
            dog_white.GetComponent<Animator>().SetInteger("numbers", 2);
        }
        if (count >= 71)
        {
            dog_white.GetComponent<Animator>().SetInteger("numbers", 1);
        }
        if (count >= 73)
        {
            // The dog moves 0.05 units per frame, so its speed depends on the frame rate: about 3
            // units per second at 60 fps.
            dog_white.transform.position += new Vector3(0.05f, 0, 0);
        }
        if (count >= 120)
        {
            
                dogs_playing.GetComponent<SpriteRenderer>().color = Color.Lerp(dogs_playing.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime * 2);
        }
        if (count >= 121)
        {

            smoke.GetComponent<SpriteRenderer>().color = Color.Lerp(smoke.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime );
        }
        if (count >= 360)
        {
            glitch.SetActive(true);
        }
        if (count >= 362)
        {
            SceneManager.LoadScene(29);
        }
        

    }
}
