/*
 * Bounces the player on contact: it plays the child spring animation and a bounce sound, sets
 * vertical speed to 30, keeps x speed and zeroes z.
 */
using UnityEngine;

public class SpringLuncher : MonoBehaviour {
	
	public AudioClip bounceSound;
	private Animation animationChild;
	
	// Use this for initialization
	void Start () {
		animationChild = gameObject.GetComponentInChildren<Animation>();
	}
	
    void OnTriggerEnter(Collider other) {
        if (other.tag == "Player") {
			animationChild.Play("spring");
			GameController.PlaySound(bounceSound);
			other.rigidbody.velocity = new Vector3(other.rigidbody.velocity.x, 30, 0);
		}
    }
}
