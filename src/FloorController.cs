/*
 * Kill floor. A player entering it is removed and the game state is set to End. A ragdoll entering
 * it removes the first object tagged Ragdoll.
 */
using System;
using UnityEngine;

public class FloorController : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			UnityEngine.Object.Destroy(other.gameObject);
			GameController.gameState = GameController.GameState.End;
		}
		if (other.tag == "Ragdoll")
		{
			UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Ragdoll").gameObject);
		}
	}
}
