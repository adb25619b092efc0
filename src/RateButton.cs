/*
 * Picks the store link to open on click: iTunes on iPhone and macOS players, and the Android store
 * chosen in PlatformSettings on Android. On any other platform or store setting, the button is
 * switched off. It reads PlatformSettings' static in Start, so that value must already be set by
 * then.
 */
using UnityEngine;

public class RateButton : MonoBehaviour
{
	public string iTunes;
	public string GooglePlay;
	public string Amazon;
	private string url;
	private void Start()
	{
		if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer || UnityEngine.Application.platform == RuntimePlatform.OSXPlayer)
		{
			this.url = this.iTunes;
		}
		else
		{
			if (UnityEngine.Application.platform == RuntimePlatform.Android && PlatformSettings.globalAndroidPlatform == PlatformSettings.AndroidPlatforms.GooglePlay)
			{
				this.url = this.GooglePlay;
				return;
			}
			if (UnityEngine.Application.platform == RuntimePlatform.Android && PlatformSettings.globalAndroidPlatform == PlatformSettings.AndroidPlatforms.Amazon)
			{
				this.url = this.Amazon;
				return;
			}
			base.gameObject.SetActiveRecursively(false);
		}
	}
	private void OnClick()
	{
		Application.OpenURL(this.url);
	}
}
