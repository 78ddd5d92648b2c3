using UnityEngine;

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
		VideoForBoat = true;
		TheButtonsFunctions.TheStore.ShowVideo(StartTheTrial);
	}

	public void WatchVideoForBatenaj(){
		VideoForBoat = false;
		TheButtonsFunctions.TheStore.ShowVideo(StartTheTrial);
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
