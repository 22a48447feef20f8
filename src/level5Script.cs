/*
 * Runs a timed intro from a per-second counter: at 3 and 4 the camera follows harm, at 4 harm is
 * pushed and shown jumping, and after 5 the camera zooms out, the canvas and traces appear, harm
 * and platform_ hide and three platforms gain colliders.
 */
using UnityEngine;
using System.Collections;

public class level5Script : MonoBehaviour {
	public GameObject platform;
	// линия
	public GameObject platform_;
	public GameObject platform_1;
	public GameObject platform_2;
	public GameObject platform_3;

	public GameObject cliff;
	public GameObject PERS;
	public GameObject harm;
	public GameObject canvas_;
	public GameObject traces;
	public Sprite harm_jump;
	public int count;
	void Start () {
		StartCoroutine (Count());
		GetComponent<Camera>().orthographicSize = 5f;
	}

	IEnumerator Count () {
		while (true) {
			count++;
			if (count == 4) {
				// Runs once, since count passes 4 only one time.
				harm.GetComponent<Rigidbody2D>().AddForce (new Vector2 (150, 300));
			}
			yield return new WaitForSeconds (1);
		}
	}

	void Update () {
		if (count > 2 && count < 5) {
			GetComponent<newcam> ().target = harm.transform;
		}
		if (count >= 4) {
			harm.GetComponent<SpriteRenderer> ().sprite = harm_jump;
		}
		if (count > 5 ) {
			GetComponent<Camera>().orthographicSize = Mathf.Lerp (GetComponent<Camera>().orthographicSize, 7, Time.deltaTime);
			canvas_.SetActive (true);
			harm.SetActive (false);
			traces.SetActive (true);
			platform_.SetActive (false);
			platform_1.GetComponent<BoxCollider2D>().enabled = true;
			platform_2.GetComponent<BoxCollider2D>().enabled = true;
			platform_3.GetComponent<BoxCollider2D>().enabled = true;
		}
		// Assigned after the harm target, so standing on platform sends the camera to cliff even
		// during the harm window.
		if (platform.GetComponent<PlatformScript> ().current_platform) {
			GetComponent<newcam>().target = cliff.transform;
		}

		if (!platform.GetComponent<PlatformScript> ().current_platform) {
			// Leaves the target alone at counts 3 and 4, keeping the harm focus.
			if (count <= 2 || count >= 5) {
				GetComponent<newcam>().target = PERS.transform;
			}
		}

	}
}
