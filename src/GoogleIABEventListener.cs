/*
 * Both enable and disable handlers are empty, so the component does nothing.
 */
using UnityEngine;

public class GoogleIABEventListener : MonoBehaviour
{
	void OnEnable()
	{
	}


	void OnDisable()
	{
	}

}
