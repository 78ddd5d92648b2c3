/*
 * Every 0.1 seconds while enabled, reads StateManager's internet and video-watched flags and
 * whether a rewarded video is ready, then activates one of the watch, locked and no-connection
 * buttons, hides the other two, and sets TheIcon's sprite to match. Each SetActive sits behind an
 * activeSelf test, so a button is touched only when its state must change.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using ChartboostSDK;

public class HeartAdsManager : MonoBehaviour {

	public GameObject WatchButton, NoWirelessButton, LockedButton, TheIcon;

	public Sprite WatchIconi, NoWirelessBIconi, LockedIconi;

	void OnEnable () {

		InvokeRepeating ("Check", .1f, .1f);
	}
	
	void OnDisable (){
		
		CancelInvoke ("Check");
		}
	
	void Check () {

		// With a connection but a video already watched, neither branch runs and the buttons and
		// icon keep their last state.
		if(StateManager.instanRef.IsTherInternet && !StateManager.instanRef.videoWatched){

			// A ready video from either the Unity Ads "rewardedVideo" placement or Chartboost's
			// default location is enough to offer the watch button.
			if (Advertisement.IsReady ("rewardedVideo") || Chartboost.hasRewardedVideo (CBLocation.Default)) {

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

				// Online but with no video ready, the locked button is shown instead.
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
