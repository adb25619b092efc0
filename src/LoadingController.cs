/*
 * Handles scene changes and Moga gamepad input for the whole game. Awake registers the Moga key
 * and axis mappings once per process, and Start sets the time scale and ends music suppression.
 * Each frame, Update copies the Moga state into static fields that other scripts read and clear
 * after acting on them. LoadLevel shows the loading overlay and then loads a scene; LoadNextLevel
 * picks the next playable level from the global lists; Escape goes back one screen or quits.
 */
using UnityEngine;

public class LoadingController : MonoBehaviour
{
	public GUIText loadingText;
	public GUITexture loadingTexture;
	/// <summary>
	/// Each button flag is true only in the frame its button is released, because Update sets it
	/// from GetKeyUp; consumers set it to false so that scripts running later in the same frame do
	/// not act on it again.
	/// </summary>
	public static bool anyMogaButton;
	public static bool mogaButtonA;
	public static bool mogaButtonB;
	public static bool mogaButtonX;
	public static bool mogaButtonY;
	public static bool mogaButtonL1;
	public static bool mogaButtonR1;
	public static bool mogaButtonLeft;
	public static bool mogaButtonRight;
	public static bool mogaButtonUp;
	public static bool mogaButtonDown;
	public static bool mogaButtonSelect;
	public static bool isMogaPro;
	public static float mogaVertical;
	public static float mogaHorizontal;
	/// <summary>
	/// Allows only one Escape to be handled per scene: it is cleared when Escape is acted on and
	/// set again by the next LoadingController's Start.
	/// </summary>
	private static bool escapeUpReady;
	/// <summary>
	/// Static, so the Moga mappings are registered only once even when LoadingController objects
	/// are created again in later scenes.
	/// </summary>
	public static bool wasMogaInit = false;
	private void Awake()
	{
		if (!LoadingController.wasMogaInit)
		{
			Screen.sleepTimeout = -1;
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton0, 96);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton1, 97);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton2, 99);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton3, 100);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton4, 102);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton5, 103);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton6, 109);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton7, 108);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton8, 106);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton9, 107);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton10, 104);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton11, 105);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton12, 19);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton13, 20);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton14, 21);
			Moga_Input.RegisterInputKey(KeyCode.JoystickButton15, 22);
			Moga_Input.RegisterInputAxis("Horizontal", 0);
			Moga_Input.RegisterInputAxis("Vertical", 1);
			LoadingController.wasMogaInit = true;
		}
	}
	private void Start()
	{
		// Sets the time scale to 1.2, so game time runs 20% faster than real time; this is applied
		// again on every scene start.
		Time.timeScale = 1.2f;
		if (ChainMusic.instance != null && ChainMusic.instance.suppress)
		{
			ChainMusic.instance.suppress = false;
		}
		LoadingController.escapeUpReady = true;
	}
	/// <summary>
	/// Needs a GameObject named "LoadingController" carrying this component in the current scene.
	/// </summary>
	public static void LoadLevel(string levelname)
	{
		GameObject.Find("LoadingController").GetComponent<LoadingController>().LoadLevelAndLoading(levelname);
	}
	public void LoadLevelAndLoading(string levelname)
	{
		this.loadingText.enabled = true;
		this.loadingTexture.enabled = true;
		Application.LoadLevel(levelname);
	}
	private void OnApplicationPause()
	{
	}
	private void OnApplicationFocus()
	{
	}
	/// <summary>
	/// Walks the global level list with a running star total that includes each level's own stars,
	/// and loads the first level after the current scene whose requirement that total meets; if
	/// none does, it returns to "levels". For example, with stars [3,2,0], requirements [0,0,6] and
	/// level 0 as the current scene, level 1 has a total of 5 &gt;= 0 and loads. If level 1's
	/// requirement were 6 instead, neither level 1 (5) nor level 2 (5) qualifies, and "levels"
	/// loads.
	/// </summary>
	public static void LoadNextLevel()
	{
		bool passedCurrentLevel = false;
		int starTotal = 0;
		GameController.isFastRestarted = false;
		for (int i = 0; i < GameController.globalLevelList.Length; i++)
		{
			starTotal += GameController.globalLevelListStars[i];
			// This test comes before the name match, so the current level itself is never chosen.
			if (passedCurrentLevel && starTotal >= GameController.globalAluminiumLevelList[i])
			{
				LoadingController.LoadLevel(GameController.globalLevelList[i]);
				passedCurrentLevel = false;
				return;
			}
			if (GameController.globalLevelList[i] == Application.loadedLevelName)
			{
				passedCurrentLevel = true;
			}
		}
		LoadingController.LoadLevel("levels");
	}
	private void Update()
	{
		LoadingController.mogaVertical = Moga_Input.GetAxis("Vertical");
		LoadingController.mogaHorizontal = Moga_Input.GetAxis("Horizontal");
		LoadingController.mogaButtonA = Moga_Input.GetKeyUp(KeyCode.JoystickButton0);
		LoadingController.mogaButtonB = Moga_Input.GetKeyUp(KeyCode.JoystickButton1);
		LoadingController.mogaButtonX = Moga_Input.GetKeyUp(KeyCode.JoystickButton2);
		LoadingController.mogaButtonY = Moga_Input.GetKeyUp(KeyCode.JoystickButton3);
		LoadingController.mogaButtonL1 = Moga_Input.GetKeyUp(KeyCode.JoystickButton4);
		LoadingController.mogaButtonR1 = Moga_Input.GetKeyUp(KeyCode.JoystickButton5);
		LoadingController.mogaButtonSelect = Moga_Input.GetKeyUp(KeyCode.JoystickButton6);
		LoadingController.anyMogaButton = (LoadingController.mogaButtonA || LoadingController.mogaButtonB || LoadingController.mogaButtonX || LoadingController.mogaButtonY || LoadingController.mogaButtonL1 || LoadingController.mogaButtonR1 || LoadingController.mogaButtonSelect);
		// Escape quits from the room scene, goes from the levels scene to the room, and from any
		// other scene returns to the level list with fast restart turned off.
		if (Moga_Input.GetKeyUp(KeyCode.Escape) && LoadingController.escapeUpReady)
		{
			LoadingController.escapeUpReady = false;
			if (Application.loadedLevelName == "room")
			{
				UnityEngine.Application.Quit();
			}
			else if (Application.loadedLevelName == "levels")
			{
				LoadingController.LoadLevel("room");
			}
			else
			{
				GameController.isFastRestarted = false;
				LoadingController.LoadLevel("levels");
			}
		}
	}
}
