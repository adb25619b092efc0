/*
 * Breakable door. The player's first touch spawns two physics pieces and a particle effect, plays
 * a sound and removes the parent door object. isDead blocks repeat triggers before that removal
 * takes effect.
 */
using System;
using UnityEngine;

public class DestroDoors : MonoBehaviour
{
	public GameObject doorPart;

	public GameObject doorPartParticle;

	public AudioClip destroySound;

	public bool isDead;

	private void Start()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (!this.isDead)
		{
			if (other.tag == "Player")
			{
				this.isDead = true;
				// facingSign is -1 only when the runner faces Left, so both pieces are pushed
				// along x in the runner's facing.
				int facingSign = 1;
				if (other.GetComponent<RunnerController>().direction == RunnerController.Directions.Left)
				{
					facingSign = -1;
				}
				GameObject firstPiece = UnityEngine.Object.Instantiate(this.doorPart, base.transform.parent.position, base.transform.rotation) as GameObject;
				UnityEngine.Object.Instantiate(this.doorPartParticle, base.transform.position, base.transform.rotation);
				GameObject secondPiece = UnityEngine.Object.Instantiate(this.doorPart, base.transform.parent.position, base.transform.rotation) as GameObject;
				firstPiece.transform.eulerAngles = new Vector3(45f, 0f, 0f);
				secondPiece.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				// The pieces get opposite z forces, 570 and -570, so they split apart. doorPart
				// needs a rigidbody for this.
				firstPiece.rigidbody.AddForce(new Vector3(750 * facingSign, 5f, 570f));
				secondPiece.rigidbody.AddForce(new Vector3(890 * facingSign, 3f, -570f));
				UnityEngine.Object.Destroy(base.transform.parent.gameObject);
				GameController.PlaySound(this.destroySound);
			}
		}
	}
}
