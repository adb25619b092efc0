/*
 * When the player enters the trigger with survivalPoints at most 0, fixed steps are counted. On
 * the eighth the body starts falling, with crackSound and particle if gravity was off, and on the
 * 101st the object is destroyed.
 */
using UnityEngine;

public class GravityEnabler : MonoBehaviour {
	
	public GameObject particle;
	private bool startCount;
	private int counter;
	public AudioClip crackSound; 
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		if(startCount){
			counter+=1;
			if(counter > 7){
				if(rigidbody.useGravity == false){
					GameController.PlaySound(crackSound);
					Instantiate(particle, transform.position, transform.rotation);
				}
				rigidbody.useGravity = true;
				rigidbody.isKinematic = false;
			}
			if(counter > 100){
				Destroy(gameObject);
			}
		}
	}  
	
	void OnTriggerEnter (Collider other) {
		if(GameController.survivalPoints <= 0 && other.tag == "Player"){
			startCount = true;
		}
	}
}
