using UnityEngine;

/// <summary>
/// One rising "Z" that fades toward zColor and removes itself after five seconds.
/// </summary>
public class ZSleepAnimation : MonoBehaviour {
	public Color zColor;
	// Use this for initialization
	void Start () {
		GetComponent<SpriteRenderer>().color = Color.white;
		Destroy (gameObject, 5f);
	}
	
	// Update is called once per frame
	void Update () {
		// A fixed step per frame, so the rise speed depends on frame rate.
		transform.position += new Vector3 (0, 0.006f, 0);
		// deltaTime / 5 keeps the fade slow, so it is still under way when the object is
		// destroyed.
		GetComponent<SpriteRenderer>().color = Color.Lerp (GetComponent<SpriteRenderer>().color , zColor, Time.deltaTime/5);
	}
}
