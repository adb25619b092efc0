/*
 * Start balloon. While preStart is false, it plays its rise animation and removes itself after 50
 * fixed steps. On a fast restart it stops the spawn animation and sets startCounter to 60.
 */
using System;
using UnityEngine;

public class Balloon : MonoBehaviour
{
	public GameObject animatedObject;

	public GameObject spawnObject;

	private int dieTime = 50;

	private void Start()
	{
		if (GameController.isFastRestarted)
		{
			this.spawnObject.animation.Stop();
		}
	}

	private void Update()
	{
	}

	private void FixedUpdate()
	{
		if (!GameController.preStart)
		{
			this.animatedObject.animation.Play("Balloon up");
			this.dieTime--;
		}
		if (this.dieTime < 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (GameController.isFastRestarted)
		{
			// Forcing the counter to zero means the destroy check removes the balloon on the next
			// fixed step.
			this.dieTime = 0;
			GameController.startCounter = 60;
		}
	}
}
