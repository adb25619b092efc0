/*
 * Scrolls the material's texture sideways by speed each physics step, resetting the offset to 0
 * once it passes 1.
 */
using UnityEngine;

public class MovingTexture : MonoBehaviour
{
	public float speed = 0.04f;
	private float offset;
	private void Start()
	{
	}
	private void FixedUpdate()
	{
		this.offset += this.speed;
		base.gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(this.offset, 0f);
		if (this.offset > 1f)
		{
			this.offset = 0f;
		}
	}
}
