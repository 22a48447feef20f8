/*
 * Smoothly moves the camera so a point 0.75 units above target sits at screen centre, taking
 * roughly dampTime seconds to settle; with no target it stays put.
 */
using UnityEngine;

public class newcam : MonoBehaviour
{
  public Transform target;
  public float dampTime = 0.15f;
  /// <summary>
  /// Must persist between frames, as SmoothDamp reads and updates it.
  /// </summary>
  private Vector3 velocity = Vector3.zero;
	void Update()
	{
		if (target)
		{
			// Only its z, the target's depth, is used, to find the world point at viewport centre.
			Vector3 point = GetComponent<Camera>().WorldToViewportPoint(new Vector3(target.position.x, target.position.y + 0.75f, target.position.z));
			Vector3 delta = new Vector3 (target.position.x, target.position.y + 0.75f, target.position.z) - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f, 0.5f, point.z));
			Vector3 destination = transform.position + delta;
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
		}
	}
}
