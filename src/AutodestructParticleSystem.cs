/*
 * Removes its object after a countdown of fixed steps. The default of 100 takes 101 steps, because
 * Destroy waits for the counter to drop below zero.
 */
using System;
using UnityEngine;

public class AutodestructParticleSystem : MonoBehaviour
{
	public int counter = 100;

	private void Start()
	{
	}

	private void FixedUpdate()
	{
		this.counter--;
		if (this.counter < 0)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
