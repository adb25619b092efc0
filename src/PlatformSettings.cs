/*
 * Copies the store choice set in the inspector into a static in Start; anything reading it earlier
 * sees GooglePlay, the enum's default.
 */
using UnityEngine;

public class PlatformSettings : MonoBehaviour
{
	public enum AndroidPlatforms
	{
		GooglePlay,
		Amazon
	}
	public static PlatformSettings.AndroidPlatforms globalAndroidPlatform;
	public PlatformSettings.AndroidPlatforms androidPlatform;
	private void Start()
	{
		PlatformSettings.globalAndroidPlatform = this.androidPlatform;
	}
	private void Update()
	{
	}
}
