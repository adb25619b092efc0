/*
 * Has only an empty collision callback, so attaching it adds no behavior.
 */
using UnityEngine;

public class MovableController : MonoBehaviour
{
	private void OnCollisionEnter(Collision collision)
	{
	}
}
