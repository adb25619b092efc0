/*
 * Kills the player on contact by setting RunnerController.isDead. The optional sound plays only
 * when a living runner dies.
 */
using UnityEngine;

public class DeadlyObject : MonoBehaviour
{
	public AudioClip soundEffect;

	private void Start()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			RunnerController runner = other.GetComponent<RunnerController>();
			if (!runner.isDead)
			{
				if (this.soundEffect != null)
				{
					GameController.PlaySound(this.soundEffect);
				}
				runner.isDead = true;
			}
		}
	}
}
