using UnityEngine;
using UnityEngine.UI;
public class TittleScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Alpha runs 0 to 1 and back, a full blink every second.
		GetComponent<Text> ().color = new Color(GetComponent<Text>().color.r,GetComponent<Text>().color.g, GetComponent<Text>().color.b, Mathf.PingPong(Time.time*2,1));
	}
}
