/*
 * Each frame, eases the camera background toward clr and points newcam at the cliff while the
 * platform reports it is the current platform, and at PERS otherwise.
 */
using UnityEngine;


public class Level11Script : MonoBehaviour
{
    public GameObject platform, cliff, PERS;
    public Color clr;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Camera>().backgroundColor = Color.Lerp(GetComponent<Camera>().backgroundColor, clr, Time.deltaTime);
        if (platform.GetComponent<PlatformScript>().current_platform)
        {
            GetComponent<newcam>().target = cliff.transform;
        }
        else
        {
            GetComponent<newcam>().target = PERS.transform;
        }
    }
}
