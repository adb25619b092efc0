/*
 * SpawnEffects plays the optional sound and spawns the optional visual effect, but only while
 * GameController.gameState is 2.
 */
using System;
using UnityEngine;

public class AluminiumGui : MonoBehaviour
{
	public AudioClip soundEffect;

	public GameObject visualEffect;

	private void Start()
	{
	}

	public void SpawnEffects()
	{
		if (GameController.gameState == 2)
		{
			if (this.soundEffect != null)
			{
				GameController.PlaySound(this.soundEffect);
			}
			if (this.visualEffect != null)
			{
				UnityEngine.Object.Instantiate(this.visualEffect);
			}
		}
	}
}
