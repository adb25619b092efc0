using UnityEngine;

/// <summary>
/// Belt that carries the runner and pushes ragdolls along its direction.
/// </summary>
public class MovingBelt : MonoBehaviour
{
	private Rigidbody ragdoll;
	public RunnerController.Directions direction = RunnerController.Directions.Left;
	private void Start()
	{
	}
	private void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player")
		{
			// Set on every overlapping physics step; RunnerController counts it down each physics
			// step, so the belt effect ends soon after leaving.
			RunnerController.isOnMovingCounter = 5;
			RunnerController.beltDirection = this.direction;
		}
		if (other.tag == "Ragdoll")
		{
			if (this.direction == RunnerController.Directions.Left)
			{
				// Velocity is replaced outright, so the ragdoll's falling speed is zeroed while on
				// the belt.
				other.GetComponent<Rigidbody>().velocity = new Vector3(-10f, 0f, 0f);
			}
			if (this.direction == RunnerController.Directions.Right)
			{
				other.GetComponent<Rigidbody>().velocity = new Vector3(10f, 0f, 0f);
			}
		}
	}
}
