/*
 * Deactivates its object and all children under the Amazon platform setting. It checks at Start
 * and again each frame while the object stays active.
 */
using UnityEngine;

public class DisableInAmazon : MonoBehaviour
{
	private void Start()
	{
		if (PlatformSettings.globalAndroidPlatform == PlatformSettings.AndroidPlatforms.Amazon)
		{
			base.gameObject.SetActiveRecursively(false);
		}
	}

	private void Update()
	{
		if (PlatformSettings.globalAndroidPlatform == PlatformSettings.AndroidPlatforms.Amazon)
		{
			base.gameObject.SetActiveRecursively(false);
		}
	}
}
