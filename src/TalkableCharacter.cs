/*
 * Drives a character the hero can talk to. It stays hidden until enough levels are finished and
 * turns back to its start rotation unless it is selected. It opens a dialog once the selected hero
 * comes within 2 units, then shows the line that matches the player's progress.
 */
using UnityEngine;

public class TalkableCharacter : MonoBehaviour {
	
	public string[] dialogs;
	
	public string charName;
	public int visibleFromLevel;
	
	public AdventureController adventureController;
	public DialogController dialogController;
	
	private Quaternion startRotation;
	
	// Use this for initialization
	void Start () {
		startRotation = transform.rotation;
		// Hidden while the count of finished levels is below visibleFromLevel.
		if (visibleFromLevel > LevelsList.finishedLevels)
		gameObject.SetActiveRecursively(false);
	}
	
	void LateUpdate () {
		// По умолчанию, если рядом не болтает
		if (adventureController.selectedCharacter == null || adventureController.selectedCharacter != gameObject) {
			transform.rotation = startRotation;
		}
		
		if (adventureController.dialogOn && adventureController.selectedCharacter != null && adventureController.selectedCharacter == gameObject) {
			adventureController.target.transform.position = adventureController.hero.transform.position;
			transform.LookAt(adventureController.hero.transform.position);
			dialogController.dialogName.text = charName;
			// There is one line for every five finished levels, so 12 finished picks index 2. With
			// only two lines, the last one, index 1, is used instead.
			if (dialogs.Length > Mathf.Floor(LevelsList.finishedLevels/5f))
			dialogController.dialogText.text = dialogs[Mathf.FloorToInt(LevelsList.finishedLevels/5f)];
			else 
			dialogController.dialogText.text = dialogs[Mathf.FloorToInt(dialogs.Length-1)];
		}
		
		Vector3 targetVector = new Vector3(adventureController.hero.transform.position.x, adventureController.hero.transform.position.y, adventureController.hero.transform.position.z) - new Vector3(transform.position.x, transform.position.y, transform.position.z);
		// A sqrMagnitude below 4 means a distance under 2 units, and the dialogOn check lets this
		// start a talk only once.
		if (targetVector.sqrMagnitude < 4 && !adventureController.dialogOn && adventureController.selectedCharacter != null && adventureController.selectedCharacter == gameObject) {
			adventureController.dialogOn = true;
			adventureController.target.transform.position = adventureController.hero.transform.position;
			adventureController.hero.transform.LookAt(transform.position);
		}
	}
}
