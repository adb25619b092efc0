/*
 * Loads the "levels" scene when a left-button press hits this object's own collider, tested with a
 * ray from the main camera up to 100 units.
 */
using UnityEngine;

public class LoadLevelButton : MonoBehaviour
{
	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit = default(RaycastHit);
			if (base.GetComponent<Collider>().Raycast(ray, out raycastHit, 100f))
			{
				this.LoadLevelsList();
			}
		}
	}
	private void LoadLevelsList()
	{
		LoadingController.LoadLevel("levels");
	}
}
