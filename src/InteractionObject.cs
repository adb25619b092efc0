/*
 * Loads the scene named by sceneToGoName when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class InteractionObject : MonoBehaviour {
	public string sceneToGoName = string.Empty;
	public bool isLastLevelWarper;

	
	void Start(){
	
	}
	
	void Update(){
	
	}

	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player"){
			LoadingController.LoadLevel(sceneToGoName);
		}
	}
}
