using UnityEngine;

public class MouseCup : MonoBehaviour
{

	void Start () {
	}
	
	void Update ()
    {
	}

    void OnMouseDown()
    {
        // Input.mousePosition is in screen pixels, not world units.
        transform.position = Input.mousePosition;
        print(true);
    }

}
