/*
 * Snaps the player beside the pipe on entry and holds the shared static slide counter at 5 for as
 * long as they stay inside.
 */
using UnityEngine;

public class SlidingPipe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other) {
        if (other.tag == "Player") {
			// The snap happens only when the counter is zero or below, placing the player one unit
			// to the side they came from; equal x positions move nothing.
			if (transform.position.x - other.transform.position.x > 0 && RunnerController.isOnSlidingCounter <= 0)
			other.transform.position = new Vector3(transform.position.x - 1, other.transform.position.y, 0);
			else if (transform.position.x - other.transform.position.x < 0 && RunnerController.isOnSlidingCounter <= 0)
			other.transform.position = new Vector3(transform.position.x + 1, other.transform.position.y, 0);
			
			RunnerController.isOnSlidingCounter = 5;
		}
	}
	
	void OnTriggerStay(Collider other) {
        if (other.tag == "Player") {
			RunnerController.isOnSlidingCounter = 5;
		}
	}
}
