using UnityEngine;

public class UnlockLevelOnPatch : MonoBehaviour {
	
	public bool debugBuild;
	private bool runOnce = true;
	
	// Use this for initialization
	void Start () {
		// Having runner30 unlocked, or a debug build, unlocks runner31 on every start.
		if (PlayerPrefs.GetInt("unlocked runner30")==1 || debugBuild) {
			PlayerPrefs.SetInt("unlocked runner31", 1);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// Debug builds give every level three stars, once per object.
		if (debugBuild && runOnce) {
			for (int i = 0; i < GameController.globalLevelList.Length;i++)
			{
			PlayerPrefs.SetInt("stars "+GameController.globalLevelList[i], 3);
			}
			runOnce = false;
		}
	}
}
