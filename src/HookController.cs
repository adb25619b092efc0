using UnityEngine;

/// <summary>
/// No behaviour here; collisions are ignored.
/// </summary>
public class HookController : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnCollisionEnter (Collision collision) {
	}
		
}
