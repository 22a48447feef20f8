/*
 * Shows a preview sprite for previewTime seconds and then loads the next scene. A one-second
 * coroutine counts up while Update fades the sprite in and then out. When count equals
 * previewTime, Update loads Level or build index 4, depending on TotalStats.nofirstplaying.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class HeadPhonesPreview : MonoBehaviour
{
    public GameObject preview;
    public int previewTime, Level;
    private int count;
    // Use this for initialization
    void Start()
    {
        count = 0;
        // Tic increments before its first wait, so Update first sees count as 1. The fade-in
        // therefore covers about four seconds, and a previewTime below 1 never matches, so no
        // scene loads.
        StartCoroutine(Tic());
    }
    IEnumerator Tic()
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

        if (count >= 0 && count <= 4)
        {
            preview.GetComponent<SpriteRenderer>().color = Color.Lerp(preview.GetComponent<SpriteRenderer>().color, Color.white, Time.deltaTime);
        }
        if (count > 4)
        {
            preview.GetComponent<SpriteRenderer>().color = Color.Lerp(preview.GetComponent<SpriteRenderer>().color, Color.clear, Time.deltaTime);

        }
        if (count == previewTime)
        {
            if (!TotalStats.nofirstplaying)
            {
                SceneManager.LoadScene(Level);
            }
            else
            {
                SceneManager.LoadScene(4);
            }
        }
    }
}
