using UnityEngine;

public class StarLight : MonoBehaviour {
	private float speed;
	// Use this for initialization
	void Start () {
		// A random rate per star makes neighbouring stars blink out of step.
		speed = Random.Range (0.2f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
		// PingPong keeps alpha between 0 and 1, one full fade every 2 / speed seconds.
		gameObject.GetComponent<SpriteRenderer>().color = new Color(gameObject.GetComponent<SpriteRenderer>().color.r,gameObject.GetComponent<SpriteRenderer>().color.g, gameObject.GetComponent<SpriteRenderer>().color.b, Mathf.PingPong(Time.time * speed,1));
	}
}
