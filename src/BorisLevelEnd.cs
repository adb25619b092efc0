/*
 * Level goal. The player's first entry, while gameState is not yet 2, finishes the level and
 * unlocks the next one using numberOfBars. It also starts a 100-step countdown.
 */
using UnityEngine;

public class BorisLevelEnd : MonoBehaviour
{
	public AudioClip fininshSound;

	private int counter;

	private void Start()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && GameController.gameState != 2)
		{
			GameController.levelFinished = true;
			GameController.gameState = 2;
			this.counter = 100;
			GameController.PlaySound(this.fininshSound);
			GameController.UnlockNextLevel(GameController.numberOfBars);
		}
	}

	private void FixedUpdate()
	{
		if (this.counter > 0)
		{
			this.counter--;
		}
		// The take animation is played on each step while the counter runs from 49 down to 21.
		if (this.counter > 20 && this.counter < 50)
		{
			base.animation.Play("take");
		}
	}
}
