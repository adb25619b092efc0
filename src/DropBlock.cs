/*
 * Falling block. When a downward ray finds the player within 15 units, the block becomes a
 * gravity-driven body. The crack sound and particles play only the first time.
 */
using System;
using UnityEngine;

public class DropBlock : MonoBehaviour
{
	public GameObject particle;

	public AudioClip crackSound;

	private bool wasActivated;

	private void Start()
	{
	}

	private void Update()
	{
		Vector3 direction = base.transform.TransformDirection(Vector3.down);
		RaycastHit farHit;
		bool hasFarHit = Physics.Raycast(base.transform.position, direction, out farHit, 15f);
		RaycastHit nearHit;
		bool hasNearHit = Physics.Raycast(base.transform.position, direction, out nearHit, 2f);
		if (hasFarHit && farHit.collider.tag == "Player")
		{
			base.rigidbody.isKinematic = false;
			base.rigidbody.useGravity = true;
			if (!this.wasActivated)
			{
				GameController.PlaySound(this.crackSound);
				UnityEngine.Object.Instantiate(this.particle, base.transform.position, base.transform.rotation);
			}
			this.wasActivated = true;
		}
		// The near ray's hit is also the far ray's nearest hit, so farHit's tag is the same
		// collider's. Landing on a Block makes it kinematic again.
		if (hasNearHit && farHit.collider.tag == "Block")
		{
			base.rigidbody.isKinematic = true;
		}
	}
}
