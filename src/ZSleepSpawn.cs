/*
 * Spawns a copy of Z every two seconds near this object's x, jittered by up to 0.1 either way.
 */
using UnityEngine;
using System.Collections;

public class ZSleepSpawn : MonoBehaviour {
	public GameObject Z;
	public bool spawn;
	// Use this for initialization
	void Start () {
		StartCoroutine (Spawn ());
	}
	
	IEnumerator Spawn () {
		// spawn is checked only at each loop head, so false at Start means no spawning.
		while (spawn) {
			Instantiate (Z, new Vector3 (transform.position.x + Random.Range (-0.1f,0.1f), transform.position.y, transform.position.z), Quaternion.identity);
			int scale = Mathf.RoundToInt(Random.Range (3f,5f));
			// Scale goes on the template after instantiating, so it affects the next copy;
			// rounding gives 3, 4 or 5.
			Z.transform.localScale = new Vector3(scale, scale, Z.transform.localScale.z);
			yield return new WaitForSeconds (2f);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
