/*
 * Spins about local Z by rotateDir degrees each physics step, 0.5 by default.
 */
using UnityEngine;

public class RotateGear : MonoBehaviour
{
	public float rotateDir = 0.5f;
	private void Start()
	{
	}
	private void FixedUpdate()
	{
		base.transform.Rotate(0f, 0f, 1f * this.rotateDir);
	}
}
