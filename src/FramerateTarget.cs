/*
 * Sets Application.targetFrameRate to target once, when the object starts.
 */
using UnityEngine;

public class FramerateTarget : MonoBehaviour
{
	public int target = 60;

	void Start ()
	{
		Application.targetFrameRate = target;
	}

	void Update ()
	{
	
	}
}
