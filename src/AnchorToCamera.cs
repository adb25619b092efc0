/*
 * Pins the object to the left or right edge of an orthographic camera and keeps its y and z. With
 * runOnce false, the position is recomputed every frame.
 */
using UnityEngine;

public class AnchorToCamera : MonoBehaviour
{
	public enum AnchorPositions
	{
		Left,
		Right
	}

	public Camera orthoCamera;

	public AnchorToCamera.AnchorPositions anchorPosition;

	public bool runOnce = true;

	private int dirChange = 1;

	private void Start()
	{
		if (this.orthoCamera == null)
		{
			this.orthoCamera = GameObject.Find("Camera").camera;
		}
		if (this.anchorPosition == AnchorToCamera.AnchorPositions.Left)
		{
			this.dirChange = -1;
		}
		// Example: aspect 1.5 and size 5 give an offset of 7.5 / 1.15, about 6.52 units, from the
		// camera's x. Left negates it.
		float offsetX = this.orthoCamera.aspect * this.orthoCamera.orthographicSize / 1.15f * this.dirChange;
		base.transform.position = new Vector3(offsetX + this.orthoCamera.transform.position.x, base.transform.position.y, base.transform.position.z);
	}

	private void Update()
	{
		if (!this.runOnce)
		{
			float offsetX = this.orthoCamera.aspect * this.orthoCamera.orthographicSize / 1.15f * this.dirChange;
			base.transform.position = new Vector3(offsetX + this.orthoCamera.transform.position.x, base.transform.position.y, base.transform.position.z);
		}
	}
}
