/*
 * Tilts all three Euler angles by the same value, sin(Time.fixedTime) times rotationForce,
 * swinging between -rotationForce and +rotationForce degrees.
 */
using UnityEngine;

public class RotateGUI : MonoBehaviour
{
	public int rotationForce = 2;
	private void Start()
	{
	}
	private void Update()
	{
		base.transform.localEulerAngles = new Vector3(Mathf.Sin(Time.fixedTime) * this.rotationForce, Mathf.Sin(Time.fixedTime) * this.rotationForce, Mathf.Sin(Time.fixedTime) * this.rotationForce);
	}
}
