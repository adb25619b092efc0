using UnityEngine;

public class ScrollingList : MonoBehaviour {
	float startPositionY;
	float dragStartY;
	bool wasDown;
	
	// Use this for initialization
	void Start () {
		startPositionY = transform.position.y;
	}
	
	void FixedUpdate () {
		// The first fixed step with the button held takes the drag start, also when the press
		// came in a frame without a fixed step.
		if (Input.GetMouseButton(0) && !wasDown)
		{
			dragStartY = Input.mousePosition.y;
		}
		wasDown = Input.GetMouseButton(0);
		
		if (Input.GetMouseButton(0))
		{
			// A finger 100 pixels below the press point moves the list down one unit every fixed
			// step.
			transform.position = new Vector3(transform.position.x, transform.position.y-(dragStartY-Input.mousePosition.y)/100, transform.position.z);
		}
		
		// Keeps the list from scrolling below its starting height.
		if (startPositionY > transform.position.y)
		{
			transform.position = new Vector3(transform.position.x, startPositionY, transform.position.z);
		}
	}
}
