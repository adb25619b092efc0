/*
 * On every stay, it pushes the player's floating time 0.1 seconds ahead and clears both boosts and
 * the double jump.
 */
using UnityEngine;

public class WindZoneArea : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	

    void OnTriggerStay(Collider other) {
        if (other.tag == "Player") {
			RunnerController rc = other.GetComponent<RunnerController>();
			rc.isFloatingTime = Time.time+0.10f;	
			rc.boostedLeft = false;
			rc.boostedRight = false;
			rc.doubleJumped = false;
		    }
    }
}
