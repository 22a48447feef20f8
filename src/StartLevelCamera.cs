/*
 * Starts the camera at start_scale and eases it back to its original orthographic size while
 * newcam follows with camera_speed damping; once the per-second counter reaches time, the original
 * dampTime is restored and zooming stops.
 */
using UnityEngine;
using System.Collections;

public class StartLevelCamera : MonoBehaviour {
	private float standart_speed;

	public float camera_speed;
	public float time;
	public float start_scale;
	private float standart_scale;
	int count = 0;
	void Start () {
		count = 0;
		standart_scale = GetComponent<Camera> ().orthographicSize;
		GetComponent<Camera> ().orthographicSize = start_scale;
		standart_speed = GetComponent<newcam> ().dampTime;
		// The coroutine's first step runs at once, so count is already 1 here; with time 3 the
		// override lasts about two seconds.
		StartCoroutine (Count ());
	}

	IEnumerator Count () {
		while (true) {
			count ++;
			yield return new WaitForSeconds (1f);
		}
	}
	void Update () {
		if (count < time) {
			GetComponent<newcam> ().dampTime = camera_speed;
			GetComponent<Camera> ().orthographicSize = Mathf.Lerp (GetComponent<Camera> ().orthographicSize, standart_scale, Time.deltaTime);
		} else {
			GetComponent<newcam> ().dampTime = standart_speed;
		}

	}
}
