using UnityEngine;

/// <summary>
/// Marker pair CityGenerator uses to chain parts end to start.
/// </summary>
public class CityPart : MonoBehaviour
{
	public Transform startTransform;

	public Transform endTransform;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
