/*
 * Has only empty Start and Update methods, so it does nothing.
 */
using UnityEngine;

public class ReadPrefs : MonoBehaviour
{
	private void Start()
	{
	}
	private void Update()
	{
	}
}
