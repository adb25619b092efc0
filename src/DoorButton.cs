/*
 * Floor button. The player's first touch opens the linked door, if one is set, disables the
 * button's own collider and plays ButtonActive. Its integer position key goes into the same
 * pending list as collected bars, so a checkpoint commits it.
 */
using System;
using UnityEngine;

public class DoorButton : MonoBehaviour
{
	public DoorOpenable doorConnected;

	private Animation animationChild;

	public AudioClip openSound;

	private bool wasActivated;

	private bool lateStart = true;

	private void Start()
	{
		this.animationChild = base.gameObject.GetComponentInChildren<Animation>();
	}

	private void Update()
	{
		if (this.lateStart)
		{
			this.lateStart = false;
			// On the first frame of a fast restart, a button whose key was committed replays its
			// press. It does this without the sound and without queuing the key again.
			if (GameController.isFastRestarted && Checkpoint.lastCheckpointAluminium.Contains(new Vector3((int)base.transform.position.x, (int)base.transform.position.y, (int)base.transform.position.z)))
			{
				if (this.doorConnected != null)
				{
					this.doorConnected.OpenDoor();
				}
				base.collider.enabled = false;
				this.animationChild.Play("ButtonActive");
				this.wasActivated = true;
			}
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !this.wasActivated)
		{
			if (this.doorConnected != null)
			{
				this.doorConnected.OpenDoor();
			}
			base.collider.enabled = false;
			GameController.PlaySound(this.openSound);
			this.animationChild.Play("ButtonActive");
			this.wasActivated = true;
			Checkpoint.tempLastCheckpointAluminium.Add(new Vector3((int)base.transform.position.x, (int)base.transform.position.y, (int)base.transform.position.z));
		}
	}
}
