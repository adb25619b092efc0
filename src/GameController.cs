/*
 * Keeps run state in static fields that the level scripts share, and drives time scale, the start
 * countdown and end-of-run scoring. Start resets those statics on each scene load, since static
 * fields keep their values across loads. Update sets the time scale from the pause, tutorial and
 * slow-mode flags and, once gameState is End, records the death and the score. FixedUpdate counts
 * down preStart, and UnlockNextLevel saves level progress to PlayerPrefs and reports totals
 * through GameCenterSingleton.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
	
	public static bool isFastRestarted = false;
	/// <summary>
	/// Set true before a fast restart reloads the scene; it stays true through the new scene's
	/// Start calls and is cleared on this component's first Update.
	/// </summary>
	public static bool isRestarted = false;
	/// <summary>
	/// Holds GameState values; GameGui also checks for 2, a finished-level state that GameState
	/// does not name.
	/// </summary>
	public static int gameState; 
	public static class GameState { public const int Game = 0, End = 1; }
	public static int numberOfBars;
	public static int soundOnOff;
	public static int musicOnOff;
	public static bool isPaused;
	public static bool levelFinished;
	private bool isFirstFrame = true;
	public static string googleLeaderBoardID = "YOUR_SURVIVAL_LEADERBOARD_ID";
	public static string gameCenterLeaderBoardID = "SurvivalMode1";
	public static string numberOfDeathsAndroidID = "YOUR_DEATHS_LEADERBOARD_ID";
	public static string goldMedalAndroidID = "YOUR_GOLD_MEDAL_LEADERBOARD_ID";
	public static string goldMedalIosID = "numOfGoldMedals";
	public static string numberOfDeathsIosID = "numOfDeath";
	public static bool preStart = true;
	public static int startCounter = 120;
	public static string[] globalLevelList;
	public static int[] globalLevelListUnlock;
	public static int[] globalLevelListStars;
	public static int[] globalAluminiumLevelList;
	public static float[] globalTimeLevelList;
	public static int survivalPoints;
	public static bool isSlowMode;
	public static bool isTutorialVisible;
	
	/// <summary>
	/// An instance field, so the death count and score are recorded once per scene load.
	/// </summary>
	private bool scoreSubmitted;
	private float standardFixedDeltaTime;
	
	
	// Use this for initialization
	void Start () {
		isFirstFrame = true;
		startCounter = 120;  
		DistanceCounter.distance = 0;
		gameState = GameState.Game;
		numberOfBars = 0;
		preStart = true;
		isPaused = false;
		levelFinished = false;
		standardFixedDeltaTime = Time.fixedDeltaTime;
		isTutorialVisible = false;
		isSlowMode = false;
	}
	
	public static void PlaySound(AudioClip audioClip){	
		if(soundOnOff == 0){
			AudioSource.PlayClipAtPoint(audioClip, Camera.mainCamera.transform.position);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(isFirstFrame){
			isRestarted = false;
			isFirstFrame = false;
		}
		
		float targetTimeScale = 1.2f;
		float targetFixedDeltaTime = standardFixedDeltaTime;
		// Pause and tutorial take priority over slow mode and keep the standard step; at scale 0
		// FixedUpdate stops running, so the start countdown also halts.
		if(isPaused || isTutorialVisible){
			targetTimeScale = 0f;
		}else if(isSlowMode){
			// Slow mode shrinks the physics step by the same 0.2 factor as time, so physics still
			// steps as often per real second: a 0.02 step becomes 0.004 game seconds, which at
			// scale 0.2 is again 0.02 real seconds.
			targetTimeScale = 0.2f;
			targetFixedDeltaTime = standardFixedDeltaTime * 0.2f;
		}else{
			targetTimeScale = 1.2f;
		}
		
		bool apply = !Mathf.Approximately(targetTimeScale, Time.timeScale) || !Mathf.Approximately(targetFixedDeltaTime, Time.fixedDeltaTime);
		if(apply){
			Time.timeScale = targetTimeScale;
			Time.fixedDeltaTime = targetFixedDeltaTime;
		}
		
		// NumberOfDeaths grows by 1 on every ending. The score, distance plus survivalPoints, is
		// reported only when distance exceeds 1, and is saved as LocalScore only when it also
		// beats the stored value; for example, distance 40 with 10 points gives 50.
		if(gameState==GameState.End && !scoreSubmitted){
			PlayerPrefs.SetInt("NumberOfDeaths", PlayerPrefs.GetInt("NumberOfDeaths", 0)+1);
			if(DistanceCounter.distance > 1){
				GameCenterSingleton.Instance.ReportScore(DistanceCounter.distance + survivalPoints, googleLeaderBoardID);
			}	
			if(DistanceCounter.distance > 1 && PlayerPrefs.GetInt("LocalScore") < DistanceCounter.distance+survivalPoints){
					PlayerPrefs.SetInt("LocalScore", DistanceCounter.distance+survivalPoints);
			}
			scoreSubmitted = true;
		}
		
		
	}
	void FixedUpdate() {
		if(startCounter < 1) {
			preStart = false;
		}else{
			startCounter-=1;
		}
		
	}
	
	// Leaving the scene in slow motion gives the physics step back, so the next scene does not
	// take the slowed step as its standard one.
	void OnDisable() {
		Time.fixedDeltaTime = standardFixedDeltaTime;
	}
	
	/// <summary>
	/// Needs globalLevelList, globalLevelListStars and globalTimeLevelList filled with matching
	/// lengths, and a GameGui in the scene whose timeCounted holds the run's time.
	/// </summary>
	public static void UnlockNextLevel(int numberOfStars){
		bool unlock = false;
		int sum = 0;
		int sumMedals = 0;
		
		for(int i = 0; i < globalLevelList.Length; i++){
			// The flag set on the current level's entry is used here on the next pass, so only the
			// entry right after it is unlocked; when the current level is the last entry, nothing
			// is unlocked.
			if(unlock){
				PlayerPrefs.SetInt("unlocked "+globalLevelList[i], 1);
				unlock = false;
			}
			if(globalLevelList[i] == Application.loadedLevelName){
				
				Debug.Log("before better time "+numberOfStars+" "+globalLevelListStars[i]);
				if(numberOfStars >= globalLevelListStars[i]){
					PlayerPrefs.SetInt("stars "+globalLevelList[i], numberOfStars);
					globalLevelListStars[i] = numberOfStars;
					Debug.Log("almost better time "+FindObjectOfType<GameGui>().timeCounted+" "+PlayerPrefs.GetFloat("time "+globalLevelList[i]));
					// A stored time of 0 means none yet, so the first finish always saves; later
					// finishes save only when they are not slower.
					if(PlayerPrefs.GetFloat("time "+globalLevelList[i]) >= FindObjectOfType<GameGui>().timeCounted || PlayerPrefs.GetFloat("time "+globalLevelList[i]) == 0){
						PlayerPrefs.SetFloat("time "+globalLevelList[i], FindObjectOfType<GameGui>().timeCounted);
						Debug.Log("better time "+FindObjectOfType<GameGui>().timeCounted);
					}
				}
				unlock = true;
			}
			
			sum+= globalLevelListStars[i];
			int currMedalRank = GameGui.CalculateRank(globalTimeLevelList[i], globalLevelListStars[i], PlayerPrefs.GetFloat("time "+globalLevelList[i], 0));
			if(currMedalRank == 2 && PlayerPrefs.GetFloat("time "+globalLevelList[i], 0) > 0){
				sumMedals+=1;
			}
		}
		
		
		if(sumMedals > 0){
			GameCenterSingleton.Instance.ReportScore(sumMedals, goldMedalAndroidID);
			Debug.Log("submit gold medal sum "+sumMedals);
		}
		
		
		// Each threshold reached reports full progress, so a total of 65 reports the 30 and 60
		// achievements on every call.
		if(sum >= 30){
			GameCenterSingleton.Instance.AddAchievementProgress("YOUR_ACHIEVEMENT_ID_30_STARS", 100);
		}
		
		if(sum >= 60){
			GameCenterSingleton.Instance.AddAchievementProgress("YOUR_ACHIEVEMENT_ID_60_STARS", 100);
		}
		
		if(sum >= 90){
			GameCenterSingleton.Instance.AddAchievementProgress("YOUR_ACHIEVEMENT_ID_90_STARS", 100);
		}
		
		if(sum >= 120){
			GameCenterSingleton.Instance.AddAchievementProgress("YOUR_ACHIEVEMENT_ID_120_STARS", 100);
		}
	}
}
