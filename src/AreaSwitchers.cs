/*
 * After the title intro, this trigger moves the main camera to a marker when the player enters. It
 * switches an optional group of area objects on when the player enters and off when the player
 * leaves.
 */
using UnityEngine;

public class AreaSwitchers : MonoBehaviour
{
	public GameObject cameraPosition;

	public GameObject areaObjects;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (!AdventureController.isTitleIntro && other.tag == "Player")
		{
			Camera.mainCamera.transform.position = this.cameraPosition.transform.position;
			if (this.areaObjects != null)
			{
				this.areaObjects.SetActiveRecursively(true);
			}
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (!AdventureController.isTitleIntro && other.tag == "Player" && this.areaObjects != null)
		{
			this.areaObjects.SetActiveRecursively(false);
		}
	}
}
