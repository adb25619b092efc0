/*
 * Survival-mode bar. At spawn it snaps to the ground beneath it. It is removed once the main
 * camera is more than 100 units past it in x. Touching it adds 100 to survivalPoints.
 */
using System;
using UnityEngine;

public class AluminiumBarSurvival : MonoBehaviour
{
	private bool isDead;

	public GameObject particle;

	public AudioClip pickupSound;

	private void Start()
	{
		Vector3 direction = base.transform.TransformDirection(Vector3.down);
		RaycastHit raycastHit;
		// The ray reaches at most 90 units along local down. On a hit, the bar sits 1 to 4 units
		// above the ground, because the int Range excludes 5. With no ground in reach, the bar is
		// removed.
		if (Physics.Raycast(base.transform.position, direction, out raycastHit, 90f))
		{
			base.transform.position = raycastHit.point + new Vector3(0f, UnityEngine.Random.Range(1, 5), 0f);
		}
		else
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void Update()
	{
		if (Camera.mainCamera.transform.position.x > base.transform.position.x + 100f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !this.isDead)
		{
			GameController.PlaySound(this.pickupSound);
			this.isDead = true;
			UnityEngine.Object.Destroy(base.gameObject);
			GameController.survivalPoints += 100;
			UnityEngine.Object.Instantiate(this.particle, base.transform.position, base.transform.rotation);
		}
	}
}
