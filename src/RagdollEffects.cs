/*
 * Plays a bone-crush sound when the squared speed drops by more than 30 within one frame, for
 * example from 8 to 5 (64 to 25), at most once per 16 physics steps.
 */
using UnityEngine;

public class RagdollEffects : MonoBehaviour
{
	public AudioClip boneCrush;
	private int soundDelay;
	private Vector3 lastVelocity = new Vector3(0f, 0f, 0f);
	private void Start()
	{
	}
	private void FixedUpdate()
	{
		this.soundDelay++;
	}
	private void Update()
	{
		if (base.GetComponent<Rigidbody>().velocity.sqrMagnitude < this.lastVelocity.sqrMagnitude - 30f && this.soundDelay > 15)
		{
			GameController.PlaySound(this.boneCrush);
			this.soundDelay = 0;
		}
		this.lastVelocity = base.GetComponent<Rigidbody>().velocity;
	}
}
