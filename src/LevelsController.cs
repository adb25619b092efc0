/*
 * Drives the level-select screen. Awake shows only the chosen city, zeroes the per-level aluminium
 * requirements, publishes them and the per-level times into GameController's static lists, and
 * totals the saved stars. Each frame, Update copies the selected LevelHolder into the info panel
 * (stars, name, medal) and swaps between the list view and the info view. It also handles mouse
 * taps and Moga buttons to select, play, go back or change city. LevelHolder.selectedLevel is the
 * shared state that decides which view is shown, and the static UpdatePurchases applies purchases
 * saved in PlayerPrefs and makes every LevelHolder recompute its requirement.
 */
using System;
using UnityEngine;

public class LevelsController : MonoBehaviour
{
	public Camera orthoCamera;
	public GameObject levelInfo;
	public GameObject levelsList;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject backButton;
	public TextMesh levelName;
	public TextMesh levelDesc;
	public GameObject backToMissions;
	public GameObject playMission;
	public GameObject toHideItems;
	public GameObject medal0;
	public GameObject medal1;
	public GameObject medal2;
	/// <summary>
	/// cityMeshes and cityLevels are parallel: entry i of each belongs to city i, so cityLevels
	/// needs at least as many entries as cityMeshes.
	/// </summary>
	public GameObject[] cityMeshes;
	public GameObject[] cityLevels;
	/// <summary>
	/// Each key is looked up as "purchased_" + key, and when bought it unlocks
	/// GameController.globalLevelList at the same index, so these indices follow the level list,
	/// not the city list.
	/// </summary>
	public string[] cityLevelsKeys;
	public string[] cityKeys;
	/// <summary>
	/// Index into cityMeshes of the city shown; the arrows are hidden at either end, which keeps it
	/// within 0 to cityMeshes.Length - 1.
	/// </summary>
	public int activeCity;
	/// <summary>
	/// Static total of saved stars over all levels, recomputed in each Awake.
	/// </summary>
	public static int sumOfAluminium = 0;
	public GameObject removeAdsButton;
	public GameObject nextCity;
	public GameObject previousCity;
	/// <summary>
	/// Per-level requirement, zeroed in Awake and for purchased entries; Awake assigns this same
	/// array to GameController.globalAluminiumLevelList, so writes through either name change one
	/// array.
	/// </summary>
	public int[] aluminiumLevelList;
	/// <summary>
	/// Per-level target time, passed to GameGui.CalculateRank using the selected level's currLev as
	/// the index.
	/// </summary>
	public float[] timeLevelList;
	/// <summary>
	/// Counts OnDebugTap calls and is never reset.
	/// </summary>
	private int debugTapCount;
	/// <summary>
	/// Holds only the most recently unlocked purchase key, so repeated UpdatePurchases calls skip
	/// rewriting that key's unlock.
	/// </summary>
	private string lastCityKeyUnlocked = string.Empty;
	private void Awake()
	{
		// Runs before anything else so that only the city at activeCity is shown from the first
		// frame.
		this.SetActiveCity();
		for (int i = 0; i < this.aluminiumLevelList.Length; i++)
		{
			this.aluminiumLevelList[i] = 0;
		}
		GameController.globalAluminiumLevelList = this.aluminiumLevelList;
		GameController.globalTimeLevelList = this.timeLevelList;
		int totalStars = 0;
		// Reads GameController.globalLevelList, so that list must already be set when this Awake
		// runs; a level with no saved stars adds 0 because GetInt defaults to 0.
		for (int j = 0; j < GameController.globalLevelList.Length; j++)
		{
			totalStars += PlayerPrefs.GetInt("stars " + GameController.globalLevelList[j]);
		}
		LevelsController.sumOfAluminium = totalStars;
	}
	private void Start()
	{
		this.removeAdsButton.SetActive(false);
		// Runs in Start, after every object's Awake, so the LevelHolders that UpdatePurchases
		// finds are already initialised.
		LevelsController.UpdatePurchases();
		// Submits the saved death count to GameCenterSingleton under
		// GameController.numberOfDeathsAndroidID.
		GameCenterSingleton.Instance.ReportScore(PlayerPrefs.GetInt("NumberOfDeaths"), GameController.numberOfDeathsAndroidID);
	}
	private void OnRemoveAds()
	{
		Debug.Log("removeads");
	}
	/// <summary>
	/// Static, so it finds the scene's LevelsController by itself and needs one to be present. For
	/// each purchased key at index i, it unlocks level i of the global list and sets requirement i
	/// to 0. Then every LevelHolder in the scene recomputes its needed amount from the updated
	/// list.
	/// </summary>
	public static void UpdatePurchases()
	{
		LevelsController levelsController = UnityEngine.Object.FindObjectOfType(typeof(LevelsController)) as LevelsController;
		for (int i = 0; i < levelsController.cityLevelsKeys.Length; i++)
		{
			if (PlayerPrefs.GetInt("purchased_" + levelsController.cityLevelsKeys[i]) == 1)
			{
				// Skips the PlayerPrefs write when this key was the last one unlocked; the
				// requirement zeroing below still runs on every call.
				if (levelsController.lastCityKeyUnlocked != levelsController.cityLevelsKeys[i])
				{
					levelsController.lastCityKeyUnlocked = levelsController.cityLevelsKeys[i];
					PlayerPrefs.SetInt("unlocked " + GameController.globalLevelList[i], 1);
				}
				levelsController.aluminiumLevelList[i] = 0;
				GameController.globalAluminiumLevelList[i] = 0;
			}
		}
		LevelHolder[] levelHolders = UnityEngine.Object.FindObjectsOfType(typeof(LevelHolder)) as LevelHolder[];
		for (int j = 0; j < levelHolders.Length; j++)
		{
			LevelHolder levelHolder = levelHolders[j];
			levelHolder.UpdateNeededAluminium();
		}
	}
	/// <summary>
	/// From the 21st call on, each call marks the first aluminiumLevelList.Length levels as
	/// unlocked with 3 stars, then reapplies purchases so the LevelHolders refresh.
	/// </summary>
	private void OnDebugTap()
	{
		this.debugTapCount++;
		Debug.Log("ouch");
		if (this.debugTapCount > 20)
		{
			for (int i = 0; i < this.aluminiumLevelList.Length; i++)
			{
				PlayerPrefs.SetInt("unlocked " + GameController.globalLevelList[i], 1);
				PlayerPrefs.SetInt("stars " + GameController.globalLevelList[i], 3);
			}
			LevelsController.UpdatePurchases();
		}
	}
	/// <summary>
	/// Keeps the mesh at activeCity active together with its level group and turns every other one
	/// off. Objects are toggled only when the mesh's own flag differs. For example, with 3 cities
	/// and activeCity 1, cities 0 and 2 and their level groups are switched off. It ends by playing
	/// the list's gear animations again.
	/// </summary>
	private void SetActiveCity()
	{
		int cityIndex = 0;
		for (int i = 0; i < this.cityMeshes.Length; i++)
		{
			GameObject cityMesh = this.cityMeshes[i];
			if (cityIndex == this.activeCity)
			{
				if (!cityMesh.active)
				{
					cityMesh.SetActiveRecursively(true);
					this.cityLevels[cityIndex].SetActiveRecursively(true);
				}
			}
			else if (cityMesh.active)
			{
				cityMesh.SetActiveRecursively(false);
				this.cityLevels[cityIndex].SetActiveRecursively(false);
			}
			cityIndex++;
		}
		this.levelsList.GetComponent<Animation>().Play("Gears move in 1");
		this.levelsList.GetComponent<Animation>().Play("Gears move in");
	}
	private void OnBuyEpisode()
	{
	}
	private void Update()
	{
		// Shows one star per starCount, up to three: 3 or more turns on all three, 2 turns on
		// stars 1 and 2, 1 only star 1, and 0 or less turns all off; each object is touched only
		// when its state must change.
		if (LevelHolder.selectedLevel != null)
		{
			if (LevelHolder.selectedLevel.starCount > 2)
			{
				if (!this.star3.active)
				{
					this.star3.SetActiveRecursively(true);
				}
				if (!this.star2.active)
				{
					this.star2.SetActiveRecursively(true);
				}
				if (!this.star1.active)
				{
					this.star1.SetActiveRecursively(true);
				}
			}
			else if (LevelHolder.selectedLevel.starCount > 1)
			{
				if (this.star3.active)
				{
					this.star3.SetActiveRecursively(false);
				}
				if (!this.star2.active)
				{
					this.star2.SetActiveRecursively(true);
				}
				if (!this.star1.active)
				{
					this.star1.SetActiveRecursively(true);
				}
			}
			else if (LevelHolder.selectedLevel.starCount > 0)
			{
				if (this.star3.active)
				{
					this.star3.SetActiveRecursively(false);
				}
				if (this.star2.active)
				{
					this.star2.SetActiveRecursively(false);
				}
				if (!this.star1.active)
				{
					this.star1.SetActiveRecursively(true);
				}
			}
			else if (this.star1.active || this.star2.active || this.star3.active)
			{
				this.star3.SetActiveRecursively(false);
				this.star2.SetActiveRecursively(false);
				this.star1.SetActiveRecursively(false);
			}
		}
		// Moga B with a level open closes it and clears the flag, so the check for B with no
		// selection further down does not also send the player to the room scene in this same
		// frame.
		if (LoadingController.mogaButtonB && LevelHolder.selectedLevel != null)
		{
			LevelHolder.selectedLevel = null;
			LoadingController.mogaButtonB = false;
		}
		if (LoadingController.mogaButtonA && LevelHolder.selectedLevel != null)
		{
			LoadingController.LoadLevel(LevelHolder.selectedLevel.levelScene);
			LoadingController.mogaButtonA = false;
		}
		// Shoulder buttons switch city only while the matching arrow is visible; the arrows are
		// hidden whenever a level is open or the end of the list is reached.
		if (this.previousCity.active && LoadingController.mogaButtonL1)
		{
			this.activeCity--;
			LoadingController.mogaButtonL1 = false;
			this.SetActiveCity();
		}
		if (this.nextCity.active && LoadingController.mogaButtonR1)
		{
			this.activeCity++;
			LoadingController.mogaButtonR1 = false;
			this.SetActiveCity();
		}
		if (LevelHolder.selectedLevel == null && LoadingController.mogaButtonB)
		{
			LoadingController.LoadLevel("room");
			LoadingController.mogaButtonB = false;
		}
		// A tap is a left-button release; the ray from the orthographic camera returns the first
		// collider hit, which is compared with each button's own collider.
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = this.orthoCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit = default(RaycastHit);
			if (Physics.Raycast(ray, out raycastHit))
			{
				if (raycastHit.collider == this.backToMissions.collider && LevelHolder.selectedLevel != null)
				{
					LevelHolder.selectedLevel = null;
				}
				if (raycastHit.collider == this.playMission.collider && LevelHolder.selectedLevel != null)
				{
					LoadingController.LoadLevel(LevelHolder.selectedLevel.levelScene);
				}
				if (this.previousCity.active && raycastHit.collider == this.previousCity.collider)
				{
					this.activeCity--;
					this.SetActiveCity();
				}
				if (this.nextCity.active && raycastHit.collider == this.nextCity.collider)
				{
					this.activeCity++;
					this.SetActiveCity();
				}
				if (LevelHolder.selectedLevel == null && raycastHit.collider == this.backButton.collider)
				{
					LoadingController.LoadLevel("room");
				}
			}
		}
		// With a level open, this hides the list items and city arrows and fills the info panel. A
		// saved time above 0 for the level's scene gets a rank from CalculateRank; rank 0, 1 or 2
		// enables the matching medal renderer, and any other rank leaves all three hidden.
		if (LevelHolder.selectedLevel != null)
		{
			if (this.toHideItems.active)
			{
				this.toHideItems.SetActiveRecursively(false);
			}
			if (this.previousCity.active)
			{
				this.previousCity.SetActiveRecursively(false);
			}
			if (this.nextCity.active)
			{
				this.nextCity.SetActiveRecursively(false);
			}
			this.levelName.text = LevelHolder.selectedLevel.levelName;
			this.levelDesc.text = string.Empty;
			if (PlayerPrefs.GetFloat("time " + LevelHolder.selectedLevel.levelScene) > 0f)
			{
				int rank = GameGui.CalculateRank(GameController.globalTimeLevelList[LevelHolder.selectedLevel.currLev], LevelHolder.selectedLevel.starCount, PlayerPrefs.GetFloat("time " + LevelHolder.selectedLevel.levelScene));
				if (rank == 0)
				{
					this.medal0.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.medal0.GetComponent<Renderer>().enabled = false;
				}
				if (rank == 1)
				{
					this.medal1.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.medal1.GetComponent<Renderer>().enabled = false;
				}
				if (rank == 2)
				{
					this.medal2.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.medal2.GetComponent<Renderer>().enabled = false;
				}
			}
			else
			{
				this.medal0.GetComponent<Renderer>().enabled = false;
				this.medal1.GetComponent<Renderer>().enabled = false;
				this.medal2.GetComponent<Renderer>().enabled = false;
			}
			// These clips are played every frame while the state holds; which clip goes to which
			// panel swaps with the selection.
			this.levelInfo.GetComponent<Animation>().Play("Gears move in 2");
			this.levelsList.GetComponent<Animation>().Play("Gears move in 1");
		}
		else
		{
			this.levelInfo.GetComponent<Animation>().Play("Gears move in 1");
			this.levelsList.GetComponent<Animation>().Play("Gears move in 2");
			if (!this.toHideItems.active)
			{
				this.toHideItems.SetActiveRecursively(true);
			}
			// The next arrow hides when no city follows: with 3 cities and activeCity 2, 3 <= 3
			// hides it; with activeCity 1 it shows.
			if (this.cityMeshes.Length <= this.activeCity + 1)
			{
				if (this.nextCity.active)
				{
					this.nextCity.SetActiveRecursively(false);
				}
			}
			else if (!this.nextCity.active)
			{
				this.nextCity.SetActiveRecursively(true);
			}
			if (this.activeCity <= 0)
			{
				if (this.previousCity.active)
				{
					this.previousCity.SetActiveRecursively(false);
				}
			}
			else if (!this.previousCity.active)
			{
				this.previousCity.SetActiveRecursively(true);
			}
		}
	}
}
