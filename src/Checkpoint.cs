/*
 * Saves progress in static fields when the player touches it, and restores the player from them on
 * a fast restart. A touch stores this checkpoint's integer position key, the runner's direction
 * and the GUI timer. It then moves all pending keys into the committed list. On a fast restart,
 * the checkpoint whose key matches the stored one moves the runner onto itself, restores the
 * direction and timer, and shows as activated.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Checkpoint : MonoBehaviour
{
	public bool activated;

	public ParticleSystem activatedParticles;

	public GameObject effectParticles;

	public AudioClip soundEffect;

	private bool lateStarted;

	private float nextActivateTime;

	public static Vector3 lastCheckpointId = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// Committed keys of collected bars and pressed door buttons. Because the list is static, it
	/// outlives scene reloads, and AluminiumBar and DoorButton check it on a fast restart.
	/// </summary>
	public static List<Vector3> lastCheckpointAluminium = new List<Vector3>();

	public static List<Vector3> tempLastCheckpointAluminium = new List<Vector3>();

	public static RunnerController.Directions lastCheckpointDirection = RunnerController.Directions.Right;

	public static float lastTime = 0f;

	private void Start()
	{
		// z is flattened to 0 before any key is built, so every checkpoint key has z equal to 0.
		base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, 0f);
		Debug.Log(Checkpoint.lastCheckpointId + " last");
		Debug.Log(new Vector3((int)base.transform.position.x, (int)base.transform.position.y, (int)base.transform.position.z));
		if (GameController.isFastRestarted && Checkpoint.lastCheckpointId == new Vector3((int)base.transform.position.x, (int)base.transform.position.y, (int)base.transform.position.z))
		{
			RunnerController runnerController = UnityEngine.Object.FindObjectOfType(typeof(RunnerController)) as RunnerController;
			runnerController.transform.position = base.transform.position;
			runnerController.direction = Checkpoint.lastCheckpointDirection;
			this.activated = true;
			GameGui gameGui = UnityEngine.Object.FindObjectOfType(typeof(GameGui)) as GameGui;
			gameGui.timeCounted = Checkpoint.lastTime;
			Debug.Log("it");
		}
	}

	private void Update()
	{
		if (!this.lateStarted)
		{
			this.lateStarted = true;
		}
		if (!this.activated)
		{
			this.activatedParticles.emissionRate = 0f;
		}
		else
		{
			this.activatedParticles.emissionRate = 10f;
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag != "Player")
		{
			return;
		}
		// Touches are ignored for one second after an activation, so lingering contact does not
		// re-save.
		if (this.nextActivateTime > Time.time)
		{
			return;
		}
		this.nextActivateTime = Time.time + 1f;
		Checkpoint.lastCheckpointId = new Vector3((int)base.transform.position.x, (int)base.transform.position.y, (int)base.transform.position.z);
		Checkpoint.lastCheckpointDirection = other.GetComponent<RunnerController>().direction;
		this.activated = true;
		GameGui gameGui = UnityEngine.Object.FindObjectOfType(typeof(GameGui)) as GameGui;
		Checkpoint.lastTime = gameGui.timeCounted;
		foreach (Vector3 pendingKey in Checkpoint.tempLastCheckpointAluminium)
		{
			Checkpoint.lastCheckpointAluminium.Add(pendingKey);
		}
		// The pending list is emptied after copying, so each key is committed once per touch.
		Checkpoint.tempLastCheckpointAluminium.Clear();
		UnityEngine.Object.Instantiate(this.effectParticles, base.transform.position, base.transform.rotation);
		GameController.PlaySound(this.soundEffect);
	}
}
