using UnityEngine;

public class TargetedCamera : MonoBehaviour {
	
	public GameObject target;
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The camera is re-aimed every frame so it follows a moving target; target must be set.
		transform.LookAt(target.transform.position);
		
	}
}
