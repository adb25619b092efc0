using UnityEngine;

/// <summary>
/// Follows the target smoothly in x and y; the camera keeps its own z.
/// </summary>
public class SmoothFollowCamera2D : MonoBehaviour {
	
	public Transform target;
	private float smoothTime = 0.15f;
	private Vector3 velocity;
	
	void LateUpdate () {
		if (target != null) {
			Vector3 goal = new Vector3(target.position.x, target.position.y, transform.position.z);
			transform.position = Vector3.SmoothDamp(transform.position, goal, ref velocity, smoothTime);
		}
	}
}
