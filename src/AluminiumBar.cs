/*
 * Collectible bar. When the player touches it, it adds one to GameController.numberOfBars. It also
 * queues its position key in Checkpoint's pending list, and the next checkpoint touched moves that
 * key into the committed list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AluminiumBar : MonoBehaviour
{
	private bool isDead;

	public bool lateStart = true;

	public GameObject particle;

	public AudioClip pickupSound;

	private void Start()
	{
		// Every bar's Start empties the shared pending list, so pickups that no checkpoint has
		// committed are dropped when the scene loads.
		Checkpoint.tempLastCheckpointAluminium = new List<Vector3>();
	}

	private void Update()
	{
		if (this.lateStart)
		{
			this.lateStart = false;
			// This runs once, on the first frame. The key is the position cast to int on each
			// axis, so (12.7, 3.2, 0) becomes (12, 3, 0). A bar whose key is already committed is
			// removed but still counted.
			if (GameController.isFastRestarted && Checkpoint.lastCheckpointAluminium.Contains(new Vector3((int)base.transform.position.x, (int)base.transform.position.y, (int)base.transform.position.z)))
			{
				this.isDead = true;
				UnityEngine.Object.Destroy(base.gameObject);
				GameController.numberOfBars++;
			}
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !this.isDead)
		{
			Checkpoint.tempLastCheckpointAluminium.Add(new Vector3((int)base.transform.position.x, (int)base.transform.position.y, (int)base.transform.position.z));
			GameController.PlaySound(this.pickupSound);
			// isDead is set before the deferred Destroy takes effect, so a second trigger in the
			// same frame cannot count the bar twice.
			this.isDead = true;
			UnityEngine.Object.Destroy(base.gameObject);
			GameController.numberOfBars++;
			UnityEngine.Object.Instantiate(this.particle, base.transform.position, base.transform.rotation);
		}
	}
}
