using UnityEngine;

/// <summary>
/// Shows its tutorial and freezes the run until a tap or a gamepad button hides it.
/// </summary>
public class TutorialEvent : MonoBehaviour {
	
	public GameObject tutorial;
	private bool visible;
	
	public void RunEvent () {
		tutorial.SetActiveRecursively(true);
		visible = true;
		GameController.isTutorialVisible = true;
	}
	
	void Update () {
		if (visible && (Moga_Input.GetMouseButtonDown(0) || LoadingController.anyMogaButton)) {
			tutorial.SetActiveRecursively(false);
			visible = false;
			GameController.isTutorialVisible = false;
		}
	}
}
