/*
 * Holds a static instance field, a run timer and a flag, but each method body is empty, so the
 * component does nothing at run time.
 */
using UnityEngine;

public class NobleAdsController : MonoBehaviour
{
	private float runTime;

	public static NobleAdsController instance;

	private bool adRunned = true;

	public void Update(){
	}



	public static  void FullScreenAd()
	{
	}

	void Awake()
	{
	}

	void OnEnable()
	{
	}

	void OnApplicationPause(bool paused) {
	}

	void OnDisable()
	{
	}

 }
