using UnityEngine;

public class BackToRoomButton : MonoBehaviour
{
	public Camera orthoCamera;

	private void Start()
	{
	}

	private void Update()
	{
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = this.orthoCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit;
			// Goes back to the room only when the nearest hit under the released click is this object.
			if (Physics.Raycast(ray, out raycastHit) && raycastHit.collider == base.gameObject.collider)
			{
				LoadingController.LoadLevel("room");
			}
		}
	}
}
