/*
 * Loads the level list once per process. The first instance to start publishes stringLevelList as
 * GameController.globalLevelList, counts levels saved as unlocked into finishedLevels, and caches
 * each level's saved stars; later instances skip all of this because loadedLevelsFromPrefs stays
 * true.
 */
using UnityEngine;

public class LevelsList : MonoBehaviour
{
	public string[] stringLevelList;
	public static int finishedLevels = 0;
	public static bool loadedLevelsFromPrefs;
	private void Start()
	{
		if (!LevelsList.loadedLevelsFromPrefs)
		{
			LevelsList.finishedLevels = 0;
			GameController.globalLevelListStars = new int[this.stringLevelList.Length];
			GameController.globalLevelList = this.stringLevelList;
			for (int i = 0; i < GameController.globalLevelList.Length; i++)
			{
				if (PlayerPrefs.GetInt("unlocked " + GameController.globalLevelList[i]) == 1)
				{
					LevelsList.finishedLevels++;
				}
			}
			for (int i = 0; i < GameController.globalLevelList.Length; i++)
			{
				GameController.globalLevelListStars[i] = PlayerPrefs.GetInt("stars " + GameController.globalLevelList[i], 0);
			}
			LevelsList.loadedLevelsFromPrefs = true;
		}
	}
	private void Update()
	{
	}
}
