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
		RaycastHit raycastHit;
		bool flag = Physics.Raycast(base.transform.position, direction, out raycastHit, 15f);
		RaycastHit raycastHit2;
		bool flag2 = Physics.Raycast(base.transform.position, direction, out raycastHit2, 2f);
		// Falls once a player is within 15 units directly below. Sound and particles play only the
		// first time.
		if (flag && raycastHit.collider.tag == "Player")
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
		// Stops again once a Block-tagged collider is the nearest hit within 2 units below.
		if (flag2 && raycastHit.collider.tag == "Block")
		{
			base.rigidbody.isKinematic = true;
		}
	}
}
