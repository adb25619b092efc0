using UnityEngine;

/// <summary>
/// The room's controller: a tap on a character sends the hero to it, a tap elsewhere sends the
/// hero to the tapped point and ends the dialog.
/// </summary>
public class AdventureController : MonoBehaviour {
	
	/// <summary>
	/// True while the title intro shows, from the room's first load until the first tap.
	/// </summary>
	public static bool isTitleIntro = true;
	public GameObject hero;
	public GameObject target;
	public GameObject selectedCharacter;
	public bool dialogOn;
	private float walkSpeed = 4f;
	
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			if (isTitleIntro) {
				isTitleIntro = false;
			} else {
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit)) {
					if (hit.collider.GetComponent<TalkableCharacter>() != null) {
						selectedCharacter = hit.collider.gameObject;
						target.transform.position = hit.collider.transform.position;
					} else {
						selectedCharacter = null;
						dialogOn = false;
						target.transform.position = hit.point;
					}
				}
			}
		}
		
		// The hero walks along the floor, keeping its height.
		Vector3 toTarget = target.transform.position - hero.transform.position;
		toTarget.y = 0;
		float step = walkSpeed * Time.deltaTime;
		if (toTarget.magnitude > step) {
			hero.transform.position += toTarget.normalized * step;
		} else {
			hero.transform.position += toTarget;
		}
	}
}
