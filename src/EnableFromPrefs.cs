/*
 * Shows its renderer only when the PlayerPrefs int under prefName is 1. In that case it also
 * reports the matching easter-egg achievement as 100 percent complete through GameCenterSingleton.
 */
using UnityEngine;

public class EnableFromPrefs : MonoBehaviour
{
	public EasterEgg.EasterEggType eggType;

	public string prefName = string.Empty;

	private void Start()
	{
		// The renderer is hidden first, so a missing key, read as the default 0, leaves it
		// invisible.
		base.renderer.enabled = false;
		if (PlayerPrefs.GetInt(this.prefName, 0) == 1)
		{
			base.renderer.enabled = true;
			// Each egg type maps to one achievement id. Any other type only turns the renderer on.
			if (this.eggType == EasterEgg.EasterEggType.Pig)
			{
				GameCenterSingleton.Instance.ReportAchievementProgress("ACHIEVEMENT_ID_PIG", 100f);
			}
			if (this.eggType == EasterEgg.EasterEggType.Boomstick)
			{
				GameCenterSingleton.Instance.ReportAchievementProgress("ACHIEVEMENT_ID_BOOMSTICK", 100f);
			}
			if (this.eggType == EasterEgg.EasterEggType.Clock)
			{
				GameCenterSingleton.Instance.ReportAchievementProgress("ACHIEVEMENT_ID_CLOCK", 100f);
			}
			if (this.eggType == EasterEgg.EasterEggType.SilverGear)
			{
				GameCenterSingleton.Instance.ReportAchievementProgress("ACHIEVEMENT_ID_SILVER_GEAR", 100f);
			}
			if (this.eggType == EasterEgg.EasterEggType.GoldenGear)
			{
				GameCenterSingleton.Instance.ReportAchievementProgress("ACHIEVEMENT_ID_GOLDEN_GEAR", 100f);
			}
		}
	}

	private void Update()
	{
	}
}
