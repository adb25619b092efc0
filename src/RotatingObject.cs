/*
 * Turns the object 5 degrees about X and 3 degrees about Y each physics step.
 */
using UnityEngine;

public class RotatingObject : MonoBehaviour
{
	private void Start()
	{
	}
	private void FixedUpdate()
	{
		base.transform.Rotate(new Vector3(5f, 3f, 0f));
	}
}
