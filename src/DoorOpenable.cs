/*
 * OpenDoor plays DoorOpen on the child animation, spawns dust and disables the first child's
 * collider if it has one. Start must have run first, because it fetches that animation.
 */
using System;
using UnityEngine;

public class DoorOpenable : MonoBehaviour
{
	private Animation animationChild;

	public GameObject dustParticle;

	private void Start()
	{
		this.animationChild = base.gameObject.GetComponentInChildren<Animation>();
	}

	public void OpenDoor()
	{
		this.animationChild.Play("DoorOpen");
		UnityEngine.Object.Instantiate(this.dustParticle, base.transform.position, base.transform.rotation);
		if (base.transform.GetChild(0).collider != null)
		{
			base.transform.GetChild(0).collider.enabled = false;
		}
	}
}
