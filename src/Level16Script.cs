using UnityEngine;

public class Level16Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // This quaternion is not normalized; Quaternion.Lerp normalizes its result, so it ends at
        // a half-turn on z.
        transform.localRotation = Quaternion.Lerp(transform.localRotation, new Quaternion(0, 0, 10, 0), Time.deltaTime*0.2f);
	}
}
