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
        // Input.mousePosition is in screen pixels, so it is turned into world units; the cup keeps
        // its depth.
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(point.x, point.y, transform.position.z);
        print(true);
    }

}
