using UnityEngine;

/// <summary>
/// Keeps the game's language across scene loads; it starts from the device's language.
/// </summary>
public class LanguageManager : MonoBehaviour {
	
	public static LanguageManager instance;
	public SystemLanguage currentLanguage;
	
	void Awake () {
		// The first one lasts; the copy in a reloaded scene removes itself.
		if (instance != null && instance != this) {
			Destroy(gameObject);
			return;
		}
		instance = this;
		currentLanguage = Application.systemLanguage;
		DontDestroyOnLoad(gameObject);
	}
}
