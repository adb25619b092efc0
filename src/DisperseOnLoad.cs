using UnityEngine;

/// <summary>
/// Children become roots on start, so they outlive this object.
/// </summary>
public class DisperseOnLoad : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.DetachChildren();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
