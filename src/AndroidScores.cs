/*
 * Holds a static swarmEnabled flag, false by default, and a static EnableSwarm entry point whose
 * body does nothing.
 */
using UnityEngine;

public class AndroidScores : MonoBehaviour
{
    public static bool swarmEnabled = false;

    private void Start()
	{
	}

    private void Update()
	{
	}

    public static void EnableSwarm()
    {
        
    }
	
}
