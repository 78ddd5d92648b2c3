using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;
using Facebook.Unity;

/// <summary>
/// The store's free side. The first Facebook login, a review, a video for coins and a post each
/// pay the 500-angel bonus (addtheAngels, which ButtonsFunctions pays; the store's total counts up
/// to it); a video for hearts pays the hearts its gift shows; an invitation pays 50 a friend
/// invited. Videos, post and invitation pay once a mission (Task.CheckForFreeItems re-arms them); a
/// video pays only when the ad says it was watched to its end.
/// </summary>
public class FreeStoreUI : MonoBehaviour {

	public bool LogInDonee;
	public bool ReviewDone;
	public bool InReviewState;

	public StoreColorsButtons TheColors;
	public GameObject[] LoginButtons;
	public GameObject ReviewOffer, VideoCoinsOffer, VideoHeartsOffer, PostOffer, InviteOffer;
	public PlusHeartsInGifts TheHeartsGift;
	public PLusCoinsCounter TheCoinsCounter;
	public FacebookManagerInPlay TheFacebookManager;

	System.Action VideoPaid;
	bool ChartboostVideo;

	void OnDestroy(){
		Chartboost.didCompleteRewardedVideo -= ChartboostCompleted;
	}

	void OnEnable(){
		CheckButtons();
	}

	void Update(){
		// SplashDisable marks the first login.
		if(LogInDonee){
			LogInDonee = false;
			StateManager.instanRef.addtheAngels = true;
			TheCoinsCounter.Check();
		}
		// ButtonsFunctions.YesToReview marks the review; once the player is back,
		// ButtonsFunctionInplay.OnApplicationPause has set ReviewCheckAlwaysDisable if the trip to
		// the store page took over 5 seconds, which is what counts as reviewed.
		if(ReviewDone && !InReviewState){
			ReviewDone = false;
			if(StateManager.instanRef.ReviewCheckAlwaysDisable){
				StateManager.instanRef.addtheAngels = true;
				TheCoinsCounter.Check();
			}
			CheckButtons();
		}
	}

	public void EnableFreeButton(){
		TheColors.FreeRed();
		TheColors.BuyNormal();
		CheckButtons();
	}

	public void CloseTheLoginButtonss(){
		foreach(GameObject button in LoginButtons){
			button.SetActive(false);
		}
	}

	/// <summary>
	/// Called by the hearts gift when it has counted up and closed.
	/// </summary>
	public void HeartCheckAfterAnim(){
		CheckButtons();
	}

	public void WatchVideoForCoins(){
		ShowVideo(PayCoins);
	}

	public void WatchVideoForHearts(){
		ShowVideo(PayHearts);
	}

	/// <summary>
	/// A rewarded video (Unity Ads, else Chartboost); paid is called only when it was watched to its
	/// end. The boat and batenaj offer shows its videos through this too.
	/// </summary>
	public void ShowVideo(System.Action paid){
		VideoPaid = paid;
		if(Advertisement.IsReady("rewardedVideoZone")){
			Advertisement.Show("rewardedVideoZone", new ShowOptions { resultCallback = VideoResult });
		}else if(Chartboost.hasRewardedVideo(CBLocation.Default)){
			ChartboostVideo = true;
			// Heard from here, as the store may never have been opened.
			Chartboost.didCompleteRewardedVideo -= ChartboostCompleted;
			Chartboost.didCompleteRewardedVideo += ChartboostCompleted;
			Chartboost.showRewardedVideo(CBLocation.Default);
		}
	}

	void VideoResult(ShowResult result){
		if(result == ShowResult.Finished){
			VideoPaid();
		}
	}

	void ChartboostCompleted(CBLocation location, int reward){
		if(ChartboostVideo){
			ChartboostVideo = false;
			VideoPaid();
		}
	}

	void PayHearts(){
		if(!StateManager.instanRef.VideoHeartsSaveWatched){
			StateManager.instanRef.VideoHeartsSaveWatched = true;
			StateManager.instanRef.videoWatched = true;
			StateManager.instanRef.Hearts += (int)TheHeartsGift.TheTarget;
			TheHeartsGift.FatheToDisable.SetActive(true);
		}
		CheckButtons();
	}

	void PayCoins(){
		if(!StateManager.instanRef.VideoCoinsSaveWatched){
			StateManager.instanRef.VideoCoinsSaveWatched = true;
			StateManager.instanRef.addtheAngels = true;
			TheCoinsCounter.Check();
		}
		CheckButtons();
	}

	public void PostOnFacebook(){
		if(FB.IsLoggedIn){
			TheFacebookManager.ShareOnFaceBook();
			if(!StateManager.instanRef.PostSaveNumberDone){
				StateManager.instanRef.PostSaveNumberDone = true;
				StateManager.instanRef.addtheAngels = true;
				TheCoinsCounter.Check();
			}
			CheckButtons();
		}
	}

	/// <summary>
	/// FacebookManage reports the friends an invitation went to.
	/// </summary>
	public void InviteDone(int friends){
		if(!StateManager.instanRef.inviteSaveNumberDone){
			StateManager.instanRef.inviteSaveNumberDone = true;
			StateManager.instanRef.AllAngels += 50 * friends;
			TheCoinsCounter.Check();
		}
		CheckButtons();
	}

	/// <summary>
	/// An offer taken is hidden until it is offered again.
	/// </summary>
	void CheckButtons(){
		if(FB.IsLoggedIn){
			CloseTheLoginButtonss();
		}
		ReviewOffer.SetActive(!StateManager.instanRef.ReviewCheckAlwaysDisable);
		VideoCoinsOffer.SetActive(!StateManager.instanRef.VideoCoinsSaveWatched);
		VideoHeartsOffer.SetActive(!StateManager.instanRef.VideoHeartsSaveWatched);
		PostOffer.SetActive(!StateManager.instanRef.PostSaveNumberDone);
		InviteOffer.SetActive(!StateManager.instanRef.inviteSaveNumberDone);
	}
}
