/*
 * Counts whole unpaused seconds into a shared static and shows them each frame as minutes:seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour {
	private float startTime;
	public static int seconds;

	void Start () {
		seconds = 0;
		StartCoroutine (Timer());
	}

	IEnumerator Timer () {
		while (true) {
			if (!ButtonPause.ispause) {
				seconds++;
			}
			yield return new WaitForSeconds (1f);
		}
	}
	void Update () {
		string min = (seconds / 60).ToString ();
		// Seconds are not zero-padded: 65 shows as "1:5".
		string sec = (seconds % 60).ToString ("f0");
		GetComponent<Text> ().text = min + ":" + sec;
		// On a win the label reads "NEXT!" and fades toward black.
		if (PlatformScript.current_platform_way == "win") {
			GetComponent<Text> ().text = "NEXT!";
			GetComponent<Text> ().color = Color.Lerp (GetComponent<Text> ().color, Color.black, Time.deltaTime * 2);
		}
	}
}
