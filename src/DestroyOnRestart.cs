/*
 * Removes its object at start whenever GameController.isRestarted is set.
 */
using System;
using UnityEngine;

public class DestroyOnRestart : MonoBehaviour
{
	private void Start()
	{
		if (GameController.isRestarted)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
