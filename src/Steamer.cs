/*
 * Cycles a steam vent between deadly and safe. It starts deadly, turns safe for 5 seconds once
 * timeOffset has passed, then stays deadly for 2 seconds, and repeats. While deadly, its trigger
 * kills the player and blasts ragdoll bodies.
 */
using UnityEngine;

public class Steamer : MonoBehaviour {
	
	public ParticleSystem system1;
	public ParticleSystem system2;
	
	public GameObject redlight;
	
	private float nextToggleTime;
	public float timeOffset;
	private bool deadly = true;
	
	// Use this for initialization
	void Start () {
		nextToggleTime = Time.time + timeOffset;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (nextToggleTime < Time.time) {
			
			if (deadly) {
				nextToggleTime = Time.time + 5f;
				deadly = false;
				system1.emissionRate = 0f;
				system2.emissionRate = 0f;
				collider.enabled = false;
				redlight.SetActive(false);
			} else {
				nextToggleTime = Time.time + 2f;
				deadly = true;
				system1.emissionRate = 10f;
				system2.emissionRate = 10f;
				collider.enabled = true;
			}
		}
		
		// The red light comes back one second before the safe phase ends, at 4 s of the 5 s pause,
		// as a warning.
		if (!deadly && Time.time > nextToggleTime-1) {
			if (!redlight.activeSelf) {
				redlight.SetActive(true);
			}
		}
	}
	
    void OnTriggerEnter(Collider other) {
        if (other.tag == "Player") {
			other.GetComponent<RunnerController>().DieByMine(transform.position+new Vector3(0,0,15));
		}
        if (other.tag == "Ragdoll") {
			foreach (Rigidbody r in other.GetComponentsInChildren<Rigidbody>())
			{
				r.AddExplosionForce(3270, transform.position, 13);
			}
		}
    }
}
