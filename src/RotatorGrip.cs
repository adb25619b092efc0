using UnityEngine;

/// <summary>
/// The grip the runner swings around: entering its trigger grabs it, and RunnerController lets go
/// on a swipe.
/// </summary>
public class RotatorGrip : MonoBehaviour {
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			RunnerController rc = other.GetComponent<RunnerController>();
			rc.isRotating = true;
			rc.rotatorObject = gameObject;
		}
	}
}
