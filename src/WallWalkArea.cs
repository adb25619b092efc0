/*
 * On every stay, it pushes the player's wall-walk time 0.1 seconds past the current time.
 */
using UnityEngine;

public class WallWalkArea : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
    void OnTriggerStay(Collider other) {
        if (other.tag == "Player") {
			RunnerController rc = other.GetComponent<RunnerController>();
			rc.isWallWalkingTime = Time.time+0.10f;	
		}
    }
}
