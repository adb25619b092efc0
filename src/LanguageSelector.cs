/*
 * Shows or hides a language list and switches the game's language. ToggleLanguagesList only flips
 * a flag, and Update applies it to languagesContainer on the next frame, touching the object only
 * when its state differs. Each SwitchTo method sets LanguageManager.instance.currentLanguage and
 * then reloads the current scene through LoadingController.
 */
using UnityEngine;

public class LanguageSelector : MonoBehaviour {
	public GameObject languagesContainer;
	private bool languagesVisible;
	
	// Use this for initialization
	void Start () {
		// The list starts hidden, so Update hides the container on the first frame if it was
		// active.
		languagesVisible = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(languagesVisible && !languagesContainer.active){
			languagesContainer.SetActiveRecursively(true);
		}
		if(!languagesVisible && languagesContainer.active){
			languagesContainer.SetActiveRecursively(false);
		}
	}
	
	public void ToggleLanguagesList(){
		if(languagesVisible){
			languagesVisible = false;
		}else{
			languagesVisible = true;
		}
	}
	
	public void SwitchToEng(){
		LanguageManager.instance.currentLanguage = SystemLanguage.English;
		LoadingController.LoadLevel(Application.loadedLevelName);
	}
	public void SwitchToGer(){
		LanguageManager.instance.currentLanguage = SystemLanguage.German;
		LoadingController.LoadLevel(Application.loadedLevelName);
	}
	public void SwitchToFr(){
		LanguageManager.instance.currentLanguage = SystemLanguage.French;
		LoadingController.LoadLevel(Application.loadedLevelName);
	}
	public void SwitchToPl(){
		LanguageManager.instance.currentLanguage = SystemLanguage.Polish;
		LoadingController.LoadLevel(Application.loadedLevelName);
	}
	public void SwitchToJp(){
		LanguageManager.instance.currentLanguage = SystemLanguage.Japanese;
		LoadingController.LoadLevel(Application.loadedLevelName);
	}
	public void SwitchToKor(){
		LanguageManager.instance.currentLanguage = SystemLanguage.Korean;
		LoadingController.LoadLevel(Application.loadedLevelName);
	}
	public void SwitchToEs(){
		LanguageManager.instance.currentLanguage = SystemLanguage.Spanish;
		LoadingController.LoadLevel(Application.loadedLevelName);
	}
}
