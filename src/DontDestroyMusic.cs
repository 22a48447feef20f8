using UnityEngine;

public class DontDestroyMusic : MonoBehaviour
{
	void Start() {
	}
	
	void Update () {
	}

    void Awake()
    {
        // A copy kept from an earlier scene plays on, so a scene's own copy goes.
        if (FindObjectsOfType<DontDestroyMusic>().Length > 1)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }
}
