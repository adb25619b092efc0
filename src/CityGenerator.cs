using System;
using UnityEngine;

/// <summary>
/// Endless survival ground. It keeps the current and next parts and destroys the part two behind.
/// </summary>
public class CityGenerator : MonoBehaviour
{
	public GameObject aluminiumPrefab;

	public GameObject minePrefab;

	public GameObject hero;

	public GameObject[] cityParts;

	public GameObject currentCityPart;

	public GameObject nextCityPart;

	private GameObject toDestroyCityPart;

	private int distanceTraveled;

	private void Start()
	{
		GameController.survivalPoints = 0;
	}

	private void Update()
	{
		if (this.hero != null)
		{
			// distanceTraveled only ever grows.
			if (this.distanceTraveled < this.hero.transform.position.x)
			{
				this.distanceTraveled = (int)this.hero.transform.position.x;
			}
			// Picks from the 8 prefabs ending before index poolEnd, sliding one every 100 units:
			// x 350 gives poolEnd 11, indices 3 to 10. Needs at least 8 entries.
			int poolEnd = 8 + this.distanceTraveled / 100;
			if (poolEnd > this.cityParts.Length)
			{
				poolEnd = this.cityParts.Length;
			}
			if (this.nextCityPart == null)
			{
				this.nextCityPart = (UnityEngine.Object.Instantiate(this.cityParts[UnityEngine.Random.Range(poolEnd - 8, poolEnd)]) as GameObject);
				CityPart nextPart = this.nextCityPart.GetComponent<CityPart>();
				CityPart currentPart = this.currentCityPart.GetComponent<CityPart>();
				// Places the new part's start marker on the current part's end marker.
				this.nextCityPart.transform.position = currentPart.endTransform.position - nextPart.startTransform.localPosition;
				// Mine chance is 2 in (Length + 1 - poolEnd). With 20 parts and poolEnd 8 that is
				// 2/13, and every part once poolEnd reaches Length.
				if (UnityEngine.Random.Range(0, this.cityParts.Length + 1 - poolEnd) < 2)
				{
					// Spawned 50 units above the part end, inside the 90-unit downward reach of
					// the mine's and the bar's ground snap.
					UnityEngine.Object.Instantiate(this.minePrefab, new Vector3(UnityEngine.Random.Range(nextPart.startTransform.position.x, nextPart.endTransform.position.x), nextPart.endTransform.position.y + 50f, 0f), base.transform.rotation);
				}
				UnityEngine.Object.Instantiate(this.aluminiumPrefab, new Vector3(UnityEngine.Random.Range(nextPart.startTransform.position.x, nextPart.endTransform.position.x), nextPart.endTransform.position.y + 50f, 0f), base.transform.rotation);
			}
			// Switches within 4 units of the end. The part just left is kept until the next
			// switch, so the hero still has ground near the seam.
			if (this.hero.transform.position.x > this.currentCityPart.GetComponent<CityPart>().endTransform.position.x - 4f)
			{
				if (this.toDestroyCityPart != null)
				{
					UnityEngine.Object.Destroy(this.toDestroyCityPart);
				}
				this.toDestroyCityPart = this.currentCityPart;
				this.currentCityPart = this.nextCityPart;
				this.nextCityPart = null;
			}
		}
	}
}
