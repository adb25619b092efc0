/*
 * Holds RunnerController.isOnLadderCounter at 5 while the player stays in the trigger, snapping
 * them to 1.7 below this object when the counter had run out.
 */
using UnityEngine;

public class GripLadder : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerStay (Collider other) {
		if(other.tag == "Player"){
			if(RunnerController.isOnLadderCounter <= 0){
				other.transform.position = new Vector3(other.transform.position.x, transform.position.y-1.7f, other.transform.position.z);
			}
			RunnerController.isOnLadderCounter = 5;
		}
	}
}
