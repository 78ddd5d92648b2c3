/*
 * Polls every 0.1 seconds while enabled and picks the reward button to show from StateManager's
 * internet and video-watched flags and ad readiness. It activates one of the watch, locked and
 * no-connection buttons, deactivates the others, and swaps TheIcon's sprite to match.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using ChartboostSDK;

public class HeartAdsManagerMenue : MonoBehaviour {

	public GameObject WatchButton, NoWirelessButton, LockedButton, TheIcon;

	public Sprite WatchIconi, NoWirelessBIconi, LockedIconi;

	void OnEnable () {

		InvokeRepeating ("Check", .1f, .1f);
	}
	
	void OnDisable (){
		
		CancelInvoke ("Check");
	}
	
	void Check () {

		// If there is a connection but a video was already watched, no branch runs, so the UI
		// stays as the last check left it.
		if(StateManager.instanRef.IsTherInternet && !StateManager.instanRef.videoWatched){

			// Readiness counts if either the Unity Ads "rewardedVideoZone" placement or
			// Chartboost's default location has a rewarded video.
			if (Advertisement.IsReady ("rewardedVideoZone") || Chartboost.hasRewardedVideo (CBLocation.Default)) {

				TheIcon.GetComponent<Image>().sprite = WatchIconi;

				if(!WatchButton.activeSelf){
					WatchButton.SetActive(true);
				}
				
				if(NoWirelessButton.activeSelf){
					NoWirelessButton.SetActive(false);
				}
				
				if(LockedButton.activeSelf){
					LockedButton.SetActive(false);
				}
				
				
			}else{
				
				TheIcon.GetComponent<Image>().sprite = LockedIconi;
				
				if(WatchButton.activeSelf){
					WatchButton.SetActive(false);
				}

				if(NoWirelessButton.activeSelf){
					NoWirelessButton.SetActive(false);
				}
				
				if(!LockedButton.activeSelf){
					LockedButton.SetActive(true);
				}
				
			}
		}else if(!StateManager.instanRef.IsTherInternet){
			
			TheIcon.GetComponent<Image>().sprite = NoWirelessBIconi;
			
			if(WatchButton.activeSelf){
				WatchButton.SetActive(false);
			}
			
			if(!NoWirelessButton.activeSelf){
				NoWirelessButton.SetActive(true);
			}
			
			if(LockedButton.activeSelf){
				LockedButton.SetActive(false);
			}
		}
		
	}
}
