using UnityEngine;

public class DontDestroyMusic : MonoBehaviour
{
	void Start() {
	}
	
	void Update () {
	}

    void Awake()
    {
        // Each scene that contains this object adds another persistent copy.
        DontDestroyOnLoad(gameObject);
    }
}
