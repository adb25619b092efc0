// Stand-in for the touch-UI package's button: when its own object gets OnClick (a tap on it), it
// sends its message to the target object, as the package did.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		(target != null ? target : gameObject).SendMessage(functionName);
	}
}
