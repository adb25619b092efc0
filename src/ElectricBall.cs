/*
 * Moves ballObject along x at impulsSpeedX units per second. Every lifeTime seconds it snaps the
 * ball back to its start position, so the ball loops over the same stretch.
 */
using UnityEngine;

public class ElectricBall : MonoBehaviour
{
	public float impulsSpeedX = -0.1f;

	public float lifeTime = 5f;

	public GameObject ballObject;

	private float timeToDie;

	private Vector3 ballStartPos;

	private void Start()
	{
		this.ballStartPos = this.ballObject.transform.position;
		this.timeToDie = Time.time + this.lifeTime;
	}

	private void Update()
	{
		// With the defaults, -0.1 per second for 5 seconds, the ball drifts 0.5 units left before
		// each reset.
		this.ballObject.transform.position = new Vector3(this.ballObject.transform.position.x + this.impulsSpeedX * Time.deltaTime, this.ballObject.transform.position.y, this.ballObject.transform.position.z);
		if (this.timeToDie < Time.time)
		{
			this.ballObject.transform.position = this.ballStartPos;
			this.timeToDie = Time.time + this.lifeTime;
		}
	}
}
