/*
 * Runs a tutorial event once, 0.1 seconds after the player enters the trigger, and skips it on a
 * restart if it was already shown.
 */
using UnityEngine;

public class TutorialRotator : MonoBehaviour {
	
	private bool showTutorial, tutorialUsed;
	/// <summary>
	/// The large start value keeps the Update check false until a trigger sets a real time.
	/// </summary>
	private float showTutorialTime = 1000000;
	
	public TutorialEvent tutorialEvent;
	public static bool tutorialRotatorShown = false;
		
	// Use this for initialization
	void Start () {
		if (GameController.isRestarted && tutorialRotatorShown) {
			tutorialUsed = true;
		}
	}
	
    void OnTriggerEnter(Collider other) {
        if (other.tag == "Player") {
			showTutorial = true;
			showTutorialTime = Time.time+0.1f;
			tutorialRotatorShown = true;
		}
    }
	
	void Update() {
		if (showTutorial && showTutorialTime < Time.time && ! tutorialUsed) {
			tutorialUsed = true;
			tutorialEvent.RunEvent();
		}
	}
}
