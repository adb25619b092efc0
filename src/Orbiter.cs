/*
 * Moves the object around a circle of the given radius in its parent's XY plane, starting at (0,
 * radius), with the angle equal to Time.time times temporalScaleFactor in radians.
 */
using UnityEngine;

public class Orbiter : MonoBehaviour
{
	public float radius = 10f;
	public float temporalScaleFactor = 1f;
	private void Start()
	{
	}
	private void Update()
	{
		float angle = Time.time * this.temporalScaleFactor;
		base.transform.localPosition = new Vector3(this.radius * Mathf.Sin(angle), this.radius * Mathf.Cos(angle), 0f);
	}
}
