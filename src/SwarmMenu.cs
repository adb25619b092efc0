/*
 * Offers a prompt to turn Swarm on. The window opens by itself only on the first load while Swarm
 * is off, and it closes when the player enables or declines it.
 */
using UnityEngine;

public class SwarmMenu : MonoBehaviour {
	
	/// <summary>
	/// It is static, so it keeps its value across scene loads and limits the automatic prompt to
	/// one showing.
	/// </summary>
	public static bool firstSwarmRun = true;
	public GameObject container;
	public GameObject swarmIcon;
	
	// Use this for initialization
	void Start () {
		container.SetActiveRecursively(false);
		if (!AndroidScores.swarmEnabled && firstSwarmRun) {
			container.SetActiveRecursively(true);
			firstSwarmRun = false;
		}
	}
	
	void EnableSwarmWindow() {
		if (!AndroidScores.swarmEnabled) {
			container.SetActiveRecursively(true);
		}
	}
	
	void EnableSwarm() {
		AndroidScores.swarmEnabled = true;
	  	AndroidScores.EnableSwarm();
		container.SetActiveRecursively(false);
	}
	
	void DisableSwarm() {
		AndroidScores.swarmEnabled = false;
		container.SetActiveRecursively(false);
	}

	// Update is called once per frame
	void Update () {
		// The swarm icon is shown exactly when the window is hidden.
		if (container.active) {
			swarmIcon.SetActiveRecursively(false);
		} else {
			swarmIcon.SetActiveRecursively(true);
		}
	}
}
