/*
 * Drives one tile on the level-select screen. Start finds the tile's levelScene in
 * globalLevelList, reads its saved stars, unlock flag and best time from PlayerPrefs, and shows
 * the matching medal. Update then shows lock or open visuals, up to three stars and the aluminium
 * still missing against LevelsController.sumOfAluminium, and selects the tile on a click. Because
 * selectedLevel is static, one selection is held across all tiles.
 */
using UnityEngine;

public class LevelHolder : MonoBehaviour {
	public static LevelHolder selectedLevel;
	
	public string levelName;
	public string levelScene;
	public bool unlocked;
	public int starCount = 0;
	private int neededAluminium;
	
	public string letterText;
	public GameObject lockObject;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject medal0;
	public GameObject medal1;
	public GameObject medal2;
	public TextMesh aluminiumLockedText;
	
	
	public GameObject levelLocked;
	public GameObject levelOpen;
	
	public GameObject levelNumber;

	public int currLev;
	public Camera orthoCamera;

	// Use this for initialization
	void Start () {
		star1.SetActiveRecursively(false);
		star2.SetActiveRecursively(false);
		star3.SetActiveRecursively(false);
		
		// If levelScene is not in the list, currLev keeps its inspector or default value; this
		// loop needs globalLevelList to be set.
		for(int i = 0; i < GameController.globalLevelList.Length; i++){
			if(GameController.globalLevelList[i] == levelScene){
				currLev = i;
				break;
			}
		}
		
		// Marks the runner scene unlocked whenever a tile starts, so that scene's tile always
		// reads as unlocked.
		PlayerPrefs.SetInt("unlocked "+"runner", 1);
		
		starCount = PlayerPrefs.GetInt("stars "+levelScene);
		if(PlayerPrefs.GetInt("unlocked "+levelScene) == 1){
			unlocked = true;
			
			levelNumber.SetActive(true);
			
			
			
			//show medal
			if(PlayerPrefs.GetFloat("time "+levelScene) > 0){
				// Uses starCount as CalculateRank's count argument; a stored time of 0 means none
				// yet, so no medal is shown.
				int myRank = GameGui.CalculateRank(GameController.globalTimeLevelList[currLev], starCount, PlayerPrefs.GetFloat("time "+levelScene));
				
				if(myRank == 0){
					medal0.renderer.enabled = true;	
				}
				
				if(myRank == 1){
					medal1.renderer.enabled = true;	
				}
				
				if(myRank == 2){
					medal2.renderer.enabled = true;
				}
			}
			
			
			
			
			
		}
		neededAluminium = CheckNeededAluminium();
	}
	
	/// <summary>
	/// Rereads the requirement and the unlock flag; it can set unlocked but never clears it.
	/// </summary>
	public void UpdateNeededAluminium(){
		neededAluminium = CheckNeededAluminium();
		if(PlayerPrefs.GetInt("unlocked "+levelScene) == 1){
			unlocked = true;
		}
	}
	
	/// <summary>
	/// Returns 0, meaning no requirement, when the list is missing or levelScene is not in it.
	/// </summary>
	private int CheckNeededAluminium(){
		if(GameController.globalLevelList != null){
			for(int i = 0; i < GameController.globalLevelList.Length; i++){
				if(GameController.globalLevelList[i] == levelScene){
					return GameController.globalAluminiumLevelList[i];
				}
			}
		}
		return 0;
	}
	
	void Update () {
		// Shows the shortfall, so 12 needed with 5 collected shows 7; the text is cleared and
		// hidden once enough is collected.
		if(neededAluminium > LevelsController.sumOfAluminium){
			if(!aluminiumLockedText.gameObject.active){
				aluminiumLockedText.gameObject.SetActiveRecursively(true);
			}
			aluminiumLockedText.text = string.Empty+(neededAluminium - LevelsController.sumOfAluminium)+string.Empty;
		}else{
			aluminiumLockedText.text = string.Empty;
			if(aluminiumLockedText.gameObject.active){
				aluminiumLockedText.gameObject.SetActiveRecursively(false);
			}
		}
		
		// Locked visuals take priority whenever the tile is not unlocked or aluminium is short,
		// even when an unlock is saved.
		if(!unlocked || neededAluminium > LevelsController.sumOfAluminium){
			levelNumber.active = false;
			
			if(!levelLocked.active){
				levelLocked.SetActiveRecursively(true);
			}
			if(levelOpen.active){
				levelOpen.SetActiveRecursively(false);
			}
			if(!lockObject.active){
				lockObject.SetActiveRecursively(true);
			}
			if(star1.active){
				star1.SetActiveRecursively(false);
			}
			if(star2.active){
				star2.SetActiveRecursively(false);
			}
			if(star3.active){
				star3.SetActiveRecursively(false);
			}
		}else{
			levelNumber.active = true;
			if(levelLocked.active){
				levelLocked.SetActiveRecursively(false);
			}
			if(!levelOpen.active){
				levelOpen.SetActiveRecursively(true);
			}
			if(lockObject.active){
				lockObject.SetActiveRecursively(false);
			}
			// Counts above 3 show three stars; a count of 2 shows the first two and hides the
			// third.
			if(starCount > 2){
				if(!star3.active){
					star3.SetActiveRecursively(true);
				}
				
				if(!star2.active){
					star2.SetActiveRecursively(true);
				}
				if(!star1.active){
					star1.SetActiveRecursively(true);
				}
				
			}else if(starCount > 1){
				if(star3.active){
					star3.SetActiveRecursively(false);
				}
				
				if(!star2.active){
					star2.SetActiveRecursively(true);
				}
				if(!star1.active){
					star1.SetActiveRecursively(true);
				}
				
			}else if(starCount > 0){
				if(star3.active){
					star3.SetActiveRecursively(false);
				}
				if(star2.active){
					star2.SetActiveRecursively(false);
				}
				
				if(!star1.active){
					star1.SetActiveRecursively(true);
				}
				
			}else{
				if(star1.active || star2.active|| star3.active){
					star3.SetActiveRecursively(false);
					star2.SetActiveRecursively(false);
					star1.SetActiveRecursively(false);
				}
			}
		}
		// Clicks use Input, not Moga_Input, and select only when the ray from orthoCamera hits
		// this tile's own collider.
		if(Input.GetMouseButtonDown(0)){
			Ray guiRay = orthoCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(guiRay, out hit)){
				if(hit.collider == collider){
					SelectThisLevel();
				}
			}
		}
	}
	
	public void SelectThisLevel(){
		// Only unlocked gates selection; an aluminium shortfall changes the visuals but not this.
		if(unlocked){
			selectedLevel = this;
		}
	}
}
