/*
 * Drives the in-level HUD and end screens from GameController's static state. Start hides the
 * pause menu, gear and bar objects and finds the scene's index in globalLevelList. Update then
 * counts the run time and shows the bar indicators, the pause menu and the failed or finished
 * screens. It also turns taps on text colliders, or Moga_Input controller buttons, into restart,
 * next-level, exit or fast-restart loads through LoadingController. CalculateRank and
 * CalculateNegativeAluminiumTime are static, so GameController and LevelHolder apply the same
 * medal rule.
 */
using UnityEngine;

public class GameGui : MonoBehaviour {
	
	public GameObject restartText;
	public GameObject exitText;
	public TextMesh missionFailedText;
	public GameObject nextMissionText;
	public TextMesh missionNumberText;
	public GameObject pauseButton;
	public GameObject pausedExit;
	public GameObject pausedResume;
	public GameObject pausedRestart;
	public GameObject gear;
	public GameObject pausedMenu;
	public GameObject fastRestartButton;
	public GameObject bar1;
	public GameObject bar2;
	public GameObject bar3;
	public GameObject gbar1;
	public GameObject gbar2;
	public GameObject gbar3;
	public GameObject getReadyPrefab;
	public GameObject medal0;
	public GameObject medal1;
	public GameObject medal2;
	public bool switchAmbientColor;
	public TextMesh timeCounterText;
	public TextMesh timeSummaryText;
	private int currLev = -1;
	private GameObject orthoCamera;
	public float timeCounted;
	
	private bool buttonDown;
	private bool guiButtonsActive;
	private float activateGuiButtonsTime;
	private bool adShown;
	
	private float oldGameState;
	
	
	// Use this for initialization
	void Start () {
		currLev = -1;
		orthoCamera = GameObject.Find("Camera");
		gear.SetActiveRecursively(false);
		pausedMenu.SetActiveRecursively(false);
		bar1.SetActiveRecursively(false);
		bar2.SetActiveRecursively(false);
		bar3.SetActiveRecursively(false);
		fastRestartButton.SetActiveRecursively(false);
		
		if(switchAmbientColor){
			RenderSettings.ambientLight = new Color(137f/255f, 142f/255f, 154f/255f, 255f/255f);
		}
		
		if(GameController.isFastRestarted){
			Instantiate(getReadyPrefab);
		}
		
		// currLev stays -1 when the scene is not in the list, so the mission label shows "Mission
		// 0" and the finish screen shows no medal or time summary.
		if(GameController.globalLevelList != null){
			for(int i = 0; i < GameController.globalLevelList.Length; i++){
				if(GameController.globalLevelList[i] == Application.loadedLevelName){
					currLev = i;
					break;
				}
			}
		}
		
	}
	
	
	// calc medal rank for a time
	public static int CalculateRank(float perfectTime, int numbAlu, float savedTime){
		// Returns 2 when savedTime plus the penalty is at most perfectTime, 1 when it is at most
		// 1.9 times perfectTime, and 0 otherwise. With perfectTime 30 and numbAlu 3 there is no
		// penalty, so 25 gives 2, 50 gives 1 and 60 gives 0. With numbAlu below 3 the penalty is
		// at least 60, past the 57 bound, so any non-negative time gives 0.
		int rank = 0;
		float negativeTime = CalculateNegativeAluminiumTime(perfectTime, numbAlu);
		if(savedTime+negativeTime <= perfectTime+perfectTime*0.9f){
			rank = 1;
		}
		
		if(savedTime+negativeTime <= perfectTime){
			rank = 2;	
		}
		return rank;
	}
	
	/// <summary>
	/// Adds twice perfectTime for each count below 3, so perfectTime 30 with 1 gives 120; a count
	/// above 3 makes the result negative.
	/// </summary>
	public static float CalculateNegativeAluminiumTime(float perfectTime, int numbAlu){
		return perfectTime*2*(3-numbAlu);
	}
	
	//fixed update
	void FixedUpdate () {
		if(missionNumberText != null){
			missionNumberText.text = "Mission "+(currLev + 1);
		}	
	}
	
	// Update is called once per frame
	void Update () {
		// Indicators only ever turn on here, as numberOfBars passes 1, 2 and 3.
		if(!gbar1.activeSelf && GameController.numberOfBars > 0){
			gbar1.SetActive(true);
		}
		if(!gbar2.activeSelf && GameController.numberOfBars > 1){
			gbar2.SetActive(true);
		}
		if(!gbar3.activeSelf && GameController.numberOfBars > 2){
			gbar3.SetActive(true);
		}
		
		// In either ending state, controller buttons wait one second of scaled Time.time after the
		// state last changed; oldGameState, saved below, is how that change is seen.
		if(GameController.gameState > 0){
			if(oldGameState != GameController.gameState){
				activateGuiButtonsTime = Time.time+1;
			}
			if(activateGuiButtonsTime < Time.time){
				guiButtonsActive = true;
			}
		}
		
		// Counts scaled game time only while play is live and the pre-start countdown has ended.
		if(GameController.gameState == GameController.GameState.Game && !GameController.isPaused && !GameController.isTutorialVisible && !GameController.preStart){
			timeCounted += Time.deltaTime;	
		}
		timeCounterText.text = "Time: "+timeCounted.ToString("0.0");
		
		oldGameState = GameController.gameState;
		
		bool buttonDown = false;
		bool buttonUp = false;
		
		RaycastHit hit;
		hit = new RaycastHit();
		
		// Press and release share one hit; buttonUp is true only when the release ray hits a
		// collider within 100 units.
		if(Moga_Input.GetMouseButtonDown(0)){
			Ray ray = orthoCamera.camera.ScreenPointToRay(Moga_Input.mousePosition);
			buttonDown = Physics.Raycast(ray, out hit, 100);
		}
		if(Moga_Input.GetMouseButtonUp(0)){
			Ray ray = orthoCamera.camera.ScreenPointToRay(Moga_Input.mousePosition);
			buttonUp = Physics.Raycast(ray, out hit, 100);
		}
		
		
		 
		if(GameController.isPaused){
			if(!pausedMenu.active){
				pausedMenu.SetActiveRecursively(true);
			}
			
			// Pause-menu actions accept either a tap on the item's collider or a controller
			// button, with no one-second delay.
			if((buttonUp && hit.collider == pausedRestart.collider) || Moga_Input.GetKeyUp(KeyCode.JoystickButton0)){
				LoadingController.LoadLevel(Application.loadedLevelName); 
				GameController.isFastRestarted = false;
				
				
			}
			if((buttonUp && hit.collider == pausedExit.collider) || Moga_Input.GetKeyUp(KeyCode.JoystickButton2)){
				LoadingController.LoadLevel("levels"); 
				GameController.isFastRestarted = false;
			}
			if((buttonUp && hit.collider == pausedResume.collider) || Moga_Input.GetKeyUp(KeyCode.JoystickButton1)){
				GameController.isPaused = false;
				if(ChainMusic.instance != null){
					if(ChainMusic.instance.suppress){
						ChainMusic.instance.suppress = false;
					}
				}
			}
			
		}else{
			if(pausedMenu.active){
				pausedMenu.SetActiveRecursively(false);
			}
		}
		
		if(GameController.gameState == GameController.GameState.End){
			if(nextMissionText.gameObject.active){
				nextMissionText.gameObject.SetActiveRecursively(false);
			}
			
			if(!fastRestartButton.active){
				fastRestartButton.SetActiveRecursively(true);
			}
			
			missionFailedText.text = "Mission\nfailed";
			// A distance above 1 replaces the failure text with a score of survivalPoints plus
			// distance.
			if(DistanceCounter.distance > 1){
				missionFailedText.text = (GameController.survivalPoints+DistanceCounter.distance)+"\nPoints";
			}
			
			if(!gear.active){
				gear.SetActiveRecursively(true);
				
			}
			
			bar1.SetActiveRecursively(false);
			bar2.SetActiveRecursively(false);
			bar3.SetActiveRecursively(false);
			
		}
		
		// The medal and summary are recomputed every frame in this state, with numberOfBars as the
		// count passed to CalculateRank.
		if(GameController.gameState == 2){
			
				int myRank = -1;
		
				if(myRank == -1 && GameController.globalLevelList != null && currLev != -1){	
					//medal calc
					myRank = CalculateRank(GameController.globalTimeLevelList[currLev], GameController.numberOfBars, timeCounted);
					if(myRank == 0){
						medal0.renderer.enabled = true;	
					}
					
					if(myRank == 1){
						medal1.renderer.enabled = true;	
					}
					
					if(myRank == 2){
						medal2.renderer.enabled = true;	
					}
					
					// With perfect time 30, 2 bars and 25 seconds counted, this shows +60.0 and
					// Time: 85.0.
					timeSummaryText.text = "<color=yellow>+"+CalculateNegativeAluminiumTime(GameController.globalTimeLevelList[currLev], GameController.numberOfBars).ToString("0.0")+"</color>\nTime: "+(timeCounted+CalculateNegativeAluminiumTime(GameController.globalTimeLevelList[currLev], GameController.numberOfBars)).ToString("0.0");
				}
				
			
			// Bars are pruned only on the frame the gear first appears, hiding those beyond
			// numberOfBars.
			if(!gear.active){
				gear.SetActiveRecursively(true);
				
				if(bar1.active && GameController.numberOfBars <= 0){
					bar1.SetActiveRecursively(false);
				}
				
				
				if(bar2.active && GameController.numberOfBars < 2){
					bar2.SetActiveRecursively(false);
				}
				
				if(bar3.active && GameController.numberOfBars < 3){
					bar3.SetActiveRecursively(false);
				}
				
			}
		}
		
		// JoystickButton7 toggles pause during play; the else-if keeps one release from both
		// pausing and resuming in the same frame.
		if(!GameController.isPaused && GameController.gameState == GameController.GameState.Game && 
			Moga_Input.GetKeyUp(KeyCode.JoystickButton7)){
			GameController.isPaused = true;
		}else if(GameController.isPaused && GameController.gameState == GameController.GameState.Game && 
			Moga_Input.GetKeyUp(KeyCode.JoystickButton7)){
			GameController.isPaused = false;	
		}
		
		
		// Taps on the end-screen texts skip the one-second delay; controller buttons need
		// guiButtonsActive and an ending state.
		if((buttonUp && hit.collider == restartText.collider) || 
			(guiButtonsActive && 
				Moga_Input.GetKeyUp(KeyCode.JoystickButton0) && 
					(GameController.gameState == GameController.GameState.End || GameController.gameState == 2))
			)
		{
			LoadingController.LoadLevel(Application.loadedLevelName);
			GameController.isFastRestarted = false;
		}
		if((buttonUp && hit.collider == nextMissionText.collider) || 
			(guiButtonsActive && Moga_Input.GetKeyUp(KeyCode.JoystickButton1) && 
				GameController.gameState == 2)
			)
		{
			LoadingController.LoadNextLevel();
			GameController.isFastRestarted = false;
		}
		if((buttonUp && hit.collider == exitText.collider) || 
			(guiButtonsActive && Moga_Input.GetKeyUp(KeyCode.JoystickButton2) && 
				(GameController.gameState == GameController.GameState.End || GameController.gameState == 2))
			)
		{
			LoadingController.LoadLevel("levels");	
			GameController.isFastRestarted = false;
		}
		
		// Both flags are set before the reload, so the new scene's Start spawns getReadyPrefab.
		if((guiButtonsActive && Moga_Input.GetKeyUp(KeyCode.JoystickButton3) && GameController.gameState == GameController.GameState.End)){
			GameController.isFastRestarted = true;
			GameController.isRestarted = true;
			LoadingController.LoadLevel(Application.loadedLevelName);
		}
		
		if(GameController.gameState == 2){
			// adShown limits this to one roll per scene, and only levels after the fourth list
			// entry qualify; Range(0, 10) > 6 passes for 7, 8 or 9, a 3 in 10 chance.
			if(!adShown && GameController.globalLevelList != null){
				adShown = true;
				
				for(int i = 0; i < GameController.globalLevelList.Length; i++){
					if(GameController.globalLevelList[i] == Application.loadedLevelName && i > 3){
						if(Random.Range(0, 10) > 6){
							NobleAdsController.FullScreenAd();
						}
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Pauses only during play and does nothing once an ending state is set.
	/// </summary>
	void OnPause(){
		if(GameController.gameState == GameController.GameState.Game){
			GameController.isPaused = true;
		}
	}
	
	/// <summary>
	/// Works like the JoystickButton3 path but without the guiButtonsActive delay.
	/// </summary>
	void OnFastRestart(){
		if(GameController.gameState == GameController.GameState.End){
			GameController.isFastRestarted = true;
			GameController.isRestarted = true;
			LoadingController.LoadLevel(Application.loadedLevelName);
		}
	}
}
