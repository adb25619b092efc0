/*
 * Keeps the hero's furthest integer x in the static distance. The score label shows that distance
 * plus survivalPoints, and refreshes only when the distance grows.
 */
using UnityEngine;

public class DistanceCounter : MonoBehaviour
{
	public static int distance;

	public GameObject hero;

	private void Start()
	{
		DistanceCounter.distance = 0;
	}

	private void Update()
	{
		if (this.hero != null && DistanceCounter.distance < this.hero.transform.position.x)
		{
			DistanceCounter.distance = (int)this.hero.transform.position.x;
			base.guiText.text = "Score: " + (DistanceCounter.distance + GameController.survivalPoints);
		}
	}
}
