/*
 * Controls a mine that explodes on contact. At start it can snap to a block below it, it can home
 * in on the runner when close, and it destroys itself with an explosion effect. Each mine that
 * blows up records its truncated start position in Checkpoint.tempLastCheckpointAluminium. On a
 * fast restart, any mine whose truncated position is in Checkpoint.lastCheckpointAluminium is
 * destroyed in Start.
 */
using System;
using UnityEngine;

public class Mine : MonoBehaviour
{
	public float distanceToActivate = 10f;
	public float speed = 6f;
	public GameObject explosion;
	public AudioClip explodeSound;
	public bool isSurvivor;
	public bool isHoming;
	private RunnerController runner;
	/// <summary>
	/// Spawn position, kept so that Die records where a homing mine started rather than where it
	/// has moved to.
	/// </summary>
	private Vector3 startPlace;
	private void Start()
	{
		this.startPlace = base.transform.position;
		// Positions are truncated toward zero by the int casts so they match the form Die stores;
		// for example, (3.7, -1.2, 0) becomes (3, -1, 0).
		if (GameController.isFastRestarted && Checkpoint.lastCheckpointAluminium.Contains(new Vector3((int)base.transform.position.x, (int)base.transform.position.y, (int)base.transform.position.z)))
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (this.isHoming)
		{
			this.runner = (UnityEngine.Object.FindObjectOfType(typeof(RunnerController)) as RunnerController);
		}
		if (this.isSurvivor)
		{
			Vector3 direction = base.transform.TransformDirection(Vector3.down);
			RaycastHit raycastHit = default(RaycastHit);
			// A survivor mine moves to the hit point on a "Block" collider found within 90 units
			// straight down in its own frame, and is destroyed if none is found.
			if (Physics.Raycast(base.transform.position, direction, out raycastHit, 90f) && raycastHit.collider.tag == "Block")
			{
				base.transform.position = raycastHit.point;
			}
			else
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
	private void Update()
	{
		if (this.isHoming && this.runner != null && Mathf.Abs((this.runner.transform.position - base.transform.position).magnitude) < this.distanceToActivate)
		{
			// Moves toward the runner at speed units per second (6 by default), only while it is
			// closer than distanceToActivate.
			base.transform.position += (this.runner.transform.position - base.transform.position).normalized * Time.deltaTime * this.speed;
		}
	}
	private void Die(bool withSound)
	{
		if (withSound)
		{
			GameController.PlaySound(this.explodeSound);
		}
		UnityEngine.Object.Instantiate(this.explosion, base.transform.position, base.transform.rotation);
		UnityEngine.Object.Destroy(base.gameObject);
		Checkpoint.tempLastCheckpointAluminium.Add(new Vector3((int)this.startPlace.x, (int)this.startPlace.y, (int)this.startPlace.z));
	}
	/// <summary>
	/// The player sets off the mine with sound and is told where it was; aluminium bars are
	/// ignored; ragdolls get an explosive push on each rigidbody before the mine dies. A homing
	/// mine destroys any other mine it touches silently, and blows up itself unless the other
	/// object has a RotatorGrip; non-homing mines ignore all other colliders.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			this.Die(true);
			other.GetComponent<RunnerController>().DieByMine(base.transform.position);
		}
		else if (other.tag != "Aluminium bar")
		{
			if (other.tag == "Ragdoll")
			{
				Rigidbody[] ragdollBodies = other.GetComponentsInChildren<Rigidbody>();
				for (int i = 0; i < ragdollBodies.Length; i++)
				{
					Rigidbody body = ragdollBodies[i];
					body.AddExplosionForce(3270f, base.transform.position, 15f);
				}
				this.Die(true);
			}
			else if (this.isHoming)
			{
				Mine otherMine = other.GetComponent<Mine>();
				if (otherMine != null)
				{
					otherMine.Die(false);
				}
				RotatorGrip grip = other.GetComponent<RotatorGrip>();
				if (grip == null)
				{
					this.Die(true);
				}
			}
		}
	}
}
