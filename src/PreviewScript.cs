/*
 * Grows the preview object each frame and, after previewTime whole seconds counted by Tic, loads
 * scene Level. On start, it also restores TotalStats.nofirstplaying from PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreviewScript : MonoBehaviour {

    public GameObject preview;
    public int previewTime;
    public float speed;
    public int Level;
    int count;

    // Use this for initialization
    void Start () {
        count = 0;
        StartCoroutine(Tic());
        if (PlayerPrefs.GetString("nofirstplaying") == "true")
        {
            TotalStats.nofirstplaying = true;
        }
    }

    IEnumerator Tic()
    {
        while (true)
        {
            count++;
            yield return new WaitForSeconds(1);
        }
    }

    // Update is called once per frame
    void Update () {
        // Growth is per frame, so the final size depends on frame rate.
        preview.transform.localScale += new Vector3(0.001f*speed, 0.001f*speed, 0);
        // Exact equality: the load is requested on each frame while count equals previewTime, i.e.
        // during that one second.
        if(count == previewTime)
        {
            SceneManager.LoadScene(Level);
        }
	}
}
