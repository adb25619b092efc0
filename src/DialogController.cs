/*
 * Each frame, shows the dialog text and name labels while the adventure controller's dialogOn is
 * true, and hides them otherwise.
 */
using UnityEngine;

public class DialogController : MonoBehaviour
{
	public GUIText dialogText;

	public GUIText dialogName;

	public AdventureController adventureController;

	private void Start()
	{
	}

	private void Update()
	{
		if (!this.adventureController.dialogOn)
		{
			this.dialogText.enabled = false;
			this.dialogName.enabled = false;
		}
		else
		{
			this.dialogText.enabled = true;
			this.dialogName.enabled = true;
		}
	}
}
