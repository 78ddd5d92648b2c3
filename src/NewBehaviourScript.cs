using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Caches a rewarded video at start.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
		Chartboost.cacheRewardedVideo(CBLocation.Default);
	
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the video as soon as one is ready; this is polled every frame.
		if (Chartboost.hasRewardedVideo(CBLocation.Default)) {
			Chartboost.showRewardedVideo (CBLocation.Default);
		}
	}
}
