using UnityEngine;

/// <summary>
/// Has no behaviour; trigger entries are received and ignored.
/// </summary>
public class TargetController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
    void OnTriggerEnter(Collider collider) {
    }
}
