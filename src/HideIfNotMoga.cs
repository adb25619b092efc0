using UnityEngine;

/// <summary>
/// Hides this object when no controller is connected, or when one is connected if negate is set. It
/// never shows the object again.
/// </summary>
public class HideIfNotMoga : MonoBehaviour {
	public bool negate;
	// Use this for initialization
	void Awake () {

	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(negate == false && Moga_Input.controllersConnected < 1){
			gameObject.SetActiveRecursively(false);
		}
		
		if(negate == true && Moga_Input.controllersConnected > 0){
			gameObject.SetActiveRecursively(false);
		}
	}
}
