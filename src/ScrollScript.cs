/*
 * Lays five chapter objects out at quarter-screen steps and, on frames where a left or right
 * button flag is raised, eases them all sideways so the chapter whose index matches position ends
 * at x 0. The static position, which this class only reads, sets the offset dist, and each arrow
 * button hides at its end of the 0 to 4 range.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour {
	private float chapter1_pos;
	private float chapter2_pos;
	private float chapter3_pos;
	private float chapter4_pos;
	private float chapter5_pos;
	public GameObject chapter1;
	public GameObject chapter2;
	public GameObject chapter3;
	public GameObject chapter4;
	public GameObject chapter5;
	public GameObject leftButton;
	public GameObject rightButton;
	public static float dist;
	public static int position;

	void Start () {
		chapter1_pos = 0;
		chapter2_pos = Screen.width * 0.25f;
		chapter3_pos = Screen.width * 0.5f;
		chapter4_pos = Screen.width * 0.75f;
		chapter5_pos = Screen.width;
	}
	

	void Update () {
		// Example: Screen.width 800 and position 2 give dist 400, so chapter3's target x is 400 -
		// 400 = 0 and chapter1's is -400.
		dist = Screen.width * 0.25f * position;
		if (LeftRightButtons.left) {
			Swipe ();
		}
		if (LeftRightButtons.right) {
			Swipe ();
		}
		if (position == 0 ) {
			leftButton.SetActive (false);
		} else {
			leftButton.SetActive (true);
		}

		if (position == 4 ) {
			rightButton.SetActive (false);
		} else {
			rightButton.SetActive (true);
		}
	}

	/// <summary>
	/// Each call closes a fraction Time.deltaTime*30 of every chapter's remaining gap (about half
	/// at 60 fps), keeps y and forces z to 0.
	/// </summary>
	public void Swipe () {
		chapter1.transform.position = Vector3.Lerp (chapter1.transform.position, new Vector3 (chapter1_pos - dist, chapter1.transform.position.y, 0), Time.deltaTime * 30f);
		chapter2.transform.position = Vector3.Lerp (chapter2.transform.position, new Vector3 (chapter2_pos - dist, chapter2.transform.position.y, 0), Time.deltaTime * 30f);
		chapter3.transform.position = Vector3.Lerp (chapter3.transform.position, new Vector3 (chapter3_pos - dist, chapter3.transform.position.y, 0), Time.deltaTime * 30f);
		chapter4.transform.position = Vector3.Lerp (chapter4.transform.position, new Vector3 (chapter4_pos - dist, chapter4.transform.position.y, 0), Time.deltaTime * 30f);
		chapter5.transform.position = Vector3.Lerp (chapter5.transform.position, new Vector3 (chapter5_pos - dist, chapter5.transform.position.y, 0), Time.deltaTime * 30f);
	}
	
}
