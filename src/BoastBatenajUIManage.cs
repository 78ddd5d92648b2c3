using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;

/// <summary>
/// The menu offer of the locked boat and batenaj: a rewarded video watched to its end lends the
/// item for one run, and the item stays locked. The video sets VidPending* and New*Used and rebuilds
/// the menu, so LevelsManagers.CheckStart builds the item's scene; CheckForBoat / CheckForBatenaj,
/// at the end of that CheckStart, turn the pending trial into a finished one (VidFinished*), and the
/// next CheckStart ends it by clearing New*Used.
/// </summary>
public class BoastBatenajUIManage : MonoBehaviour {

	public ButtonsFunctionInplay TheButtonsFunctions;
	public GameObject BoatOffer, BoatInUse, BatenajOffer, BatenajInUse;

	bool VideoForBoat;
	bool ChartboostVideo;

	void Awake(){
		Chartboost.didCompleteRewardedVideo += ChartboostCompleted;
	}

	void OnDestroy(){
		Chartboost.didCompleteRewardedVideo -= ChartboostCompleted;
	}

	public void CheckForBoat(){
		StateManager.instanRef.VidPendingBoatTestt5 = false;
		StateManager.instanRef.VidFinishedBoattTestt5 = StateManager.instanRef.NewBoatUsed;
		BoatOffer.SetActive(StateManager.instanRef.LockedNewBoat && !StateManager.instanRef.NewBoatUsed);
		BoatInUse.SetActive(StateManager.instanRef.NewBoatUsed);
	}

	public void CheckForBatenaj(){
		StateManager.instanRef.VidPendingBatenajTestt = false;
		StateManager.instanRef.VidFinishedBatenajTestt = StateManager.instanRef.NewBatenajUsed;
		BatenajOffer.SetActive(StateManager.instanRef.LockedBatenaj && !StateManager.instanRef.NewBatenajUsed);
		BatenajInUse.SetActive(StateManager.instanRef.NewBatenajUsed);
	}

	public void WatchVideoForBoat(){
		ShowVideo(true);
	}

	public void WatchVideoForBatenaj(){
		ShowVideo(false);
	}

	void ShowVideo(bool forBoat){
		VideoForBoat = forBoat;
		if(Advertisement.IsReady("rewardedVideoZone")){
			Advertisement.Show("rewardedVideoZone", new ShowOptions { resultCallback = VideoResult });
		}else if(Chartboost.hasRewardedVideo(CBLocation.Default)){
			ChartboostVideo = true;
			Chartboost.showRewardedVideo(CBLocation.Default);
		}
	}

	void VideoResult(ShowResult result){
		if(result == ShowResult.Finished){
			StartTheTrial();
		}
	}

	void ChartboostCompleted(CBLocation location, int reward){
		if(ChartboostVideo){
			ChartboostVideo = false;
			StartTheTrial();
		}
	}

	void StartTheTrial(){
		if(VideoForBoat){
			StateManager.instanRef.VidPendingBoatTestt5 = true;
			StateManager.instanRef.NewBoatUsed = true;
		}else{
			StateManager.instanRef.VidPendingBatenajTestt = true;
			StateManager.instanRef.NewBatenajUsed = true;
		}
		TheButtonsFunctions.ReplayTheLevell();
	}
}
