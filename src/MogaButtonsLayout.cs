/*
 * Shows three controller-layout images after OnActivate and keeps them active in each LateUpdate
 * until Select, A, B or a mouse press closes them; the controller flags it uses are cleared so
 * that later readers in the same frame ignore them.
 */
using UnityEngine;

public class MogaButtonsLayout : MonoBehaviour
{
	public GameObject layoutBG;
	public GameObject layoutPro;
	public GameObject layoutPocket;
	private bool isVisible;
	private void Start()
	{
	}
	private void LateUpdate()
	{
		if (this.isVisible)
		{
			this.layoutBG.active = true;
			this.layoutPro.active = true;
			this.layoutPocket.active = true;
			if (LoadingController.mogaButtonSelect || LoadingController.mogaButtonA || LoadingController.mogaButtonB)
			{
				this.isVisible = false;
				LoadingController.mogaButtonSelect = false;
				LoadingController.mogaButtonA = false;
				LoadingController.mogaButtonB = false;
			}
			if (Input.GetMouseButtonDown(0))
			{
				this.isVisible = false;
			}
		}
		else
		{
			this.layoutBG.active = false;
			this.layoutPro.active = false;
			this.layoutPocket.active = false;
		}
	}
	private void OnActivate()
	{
		this.isVisible = true;
	}
}
