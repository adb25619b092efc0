/*
 * Spins about local Z by rotateDir degrees each physics step; the sign sets the direction.
 */
using UnityEngine;

public class RotateGUIAround : MonoBehaviour
{
	public int rotateDir = 1;
	private void Start()
	{
	}
	private void FixedUpdate()
	{
		base.transform.Rotate(0f, 0f, 1f * this.rotateDir);
	}
}
