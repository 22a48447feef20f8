/*
 * Shows the Unity Ads "video" placement when this object is pressed, if it is ready: an object
 * named restart_button does so on every fourth press, any other object on each press.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsScript : MonoBehaviour
{
	public static bool isShowingAds;
    public static int countRestarts;

	void Start ()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    }

    void Update ()
    {	
	}

    public void OnMouseDown()
    {
        if (gameObject.name == "restart_button")
        {
            countRestarts += 1;
            // The count is static and survives scene reloads; the fourth press resets it to 0 even
            // when no ad is ready.
            if(countRestarts == 4)
            {
                countRestarts = 0;
                if (Advertisement.IsReady("video"))
                {
                    Advertisement.Show("video");
                }
            }
        }
        else
        {
            if (Advertisement.IsReady("video"))
            {
                Advertisement.Show("video");
            }
        }
    }
}
