/*
 * Sets the scene's ambient light to the chosen color once, at start.
 */
using UnityEngine;

public class EnvRenderColor : MonoBehaviour
{
	public Color ambient;

	private void Start()
	{
		RenderSettings.ambientLight = this.ambient;
	}

	private void Update()
	{
	}
}
