/*
 * Tracks the current numbered task through its missions and reacts when the Player collects the
 * task item. Entering the trigger, FinishedMission1 and FinishedMission2 each update counters on
 * StateManager.instanRef and then call Check. Check promotes the task's Level through stages 1 to
 * 4 as each target is met, advances TASK and unlocks maps at tasks 3, 5, 7 and 9. After that the
 * instantiator restarts and each entry in TasksUIs gets a Check message.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using UnityStandardAssets.CrossPlatformInput;
 using Facebook.Unity;


public class Task:MonoBehaviour {
	public TasksInstantiate TaskInstantiator;
	public Mission2Instantiators TheMission2Instantiators;
	public TimerForWinning TheTaskTimer;
	public TimerForWinning TheDistanceTimer;
	public TimerForWinning TheCoinsTimer;
	public TimerForWinning TheTimeTimer;
	bool triigered;
	public GameObject Father;
	Vector3 Local;
	public FacebookManagerInPlay fbManagerInPlay;
	public GameObject[] TasksUI;
	public MonoBehaviour[] TasksUIs;
	public Animator LightThatIGetAnim;
	public GameObject OkNormal;
	public GameObject OkUnlock;
	public EnableHelpedFather TheEnabledHelped;
	/// <summary>
	/// Zero-based index of the task being handled, set to TASK minus 1 before Check runs; Check
	/// reads Level and ObjectiveItemCount through it.
	/// </summary>
	int theCurrentTaskIndex;
	public WinningUIManagers TheWinningUI;
	public LevelsManagers TheLevelManager;
	public Animator TheUiAnim1;
	void Awake() {
		// Registers itself on the shared state in Awake, ahead of Start.
		StateManager.instanRef.TheTaskItem = this;
	}

	// Use this for initialization
	void Start () {
		Local = Vector3.zero;
	}
	public void FinishedMission2(){
		// This guard makes a repeated call for the same task do nothing; FinishedMission1 has no
		// such guard.
		if(!StateManager.instanRef.Misssion2Finished[StateManager.instanRef.TASK-1]){
			theCurrentTaskIndex = StateManager.instanRef.TASK-1;
		StateManager.instanRef.Misssion2Finished[StateManager.instanRef.TASK-1] = true;
			TaskInstantiator.Mission2FinishedUIEdit();
			StateManager.instanRef.TheListOfSounds.ExtraMissionAudio.Play ();
			Check ();
			TaskInstantiator.ClearAndStart ();
			StateManager.instanRef.PlaySceneHowManyFontSizeWin = true;
			// SendMessage calls the method named Check on each listed component.
			foreach(MonoBehaviour Item in TasksUIs){
				Item.SendMessage("Check");
			}
		}
	}
	public void FinishedMission1(){
		theCurrentTaskIndex = StateManager.instanRef.TASK-1;
		StateManager.instanRef.Mission1Finished[theCurrentTaskIndex] = true;
		TaskInstantiator.Mission1FinishedUIEdit();
		StateManager.instanRef.TheListOfSounds.ExtraMissionAudio.Play ();
		Check ();
		TaskInstantiator.ClearAndStart ();
		StateManager.instanRef.PlaySceneHowManyFontSizeWin = true;
		foreach(MonoBehaviour Item in TasksUIs){
			Item.SendMessage("Check");
		}
	}
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player"){
			theCurrentTaskIndex = StateManager.instanRef.TASK-1;
			EnableThePeople();
			LightThatIGetAnim.SetTrigger("Start");
			StateManager.instanRef.TheListOfSounds.ExtraMissionAudio.Play ();
			// In stages 1 and 2, one collected item counts toward the task and toward the overall
			// total. In stage 3 it goes to the mission 3 tally, which Check later folds into the
			// totals.
			if(StateManager.instanRef.Level[theCurrentTaskIndex]==1 || StateManager.instanRef.Level[theCurrentTaskIndex]==2){
				StateManager.instanRef.totalQuaretecs = StateManager.instanRef.totalQuaretecs+1;
				StateManager.instanRef.ObjectiveItemCountForTask[theCurrentTaskIndex] = StateManager.instanRef.ObjectiveItemCountForTask[theCurrentTaskIndex]+1;
				StateManager.instanRef.ObjectiveItemCount[theCurrentTaskIndex] = StateManager.instanRef.ObjectiveItemCount[theCurrentTaskIndex]+1;
			}else if(StateManager.instanRef.Level[theCurrentTaskIndex]==3){
				StateManager.instanRef.ItemsForMission3 = StateManager.instanRef.ItemsForMission3+1;
			}
			if(StateManager.instanRef.TASK==5){
				TheEnabledHelped.Check();
			}
			 TheUiAnim1.SetTrigger("Start");
			Check ();
			TaskInstantiator.ClearAndStart ();
			if (FB.IsLoggedIn) {
				fbManagerInPlay.SetScores ();
			} 
			// Hides each active child and moves the item back to its local origin, so the
			// collected item drops out of the run.
			foreach (Transform item in this.gameObject.transform) {
				if(item.gameObject.activeSelf){
					item.gameObject.SetActive (false);
				}
			}
			transform.localPosition = Vector3.zero;
			StateManager.instanRef.PlaySceneHowManyFontSizeWin = true;
			foreach(MonoBehaviour Item in TasksUIs){
				Item.SendMessage("Check");
			}
		}
	}
	void OnBecameInvisible(){
		// Acts only when the Player is already to the right of this object, meaning the item was
		// passed rather than still ahead.
		if (StateManager.instanRef.DobrjyObject.transform.position.x>gameObject.transform.position.x) {
			TaskInstantiator.ClearAndStart ();
			transform.localPosition = Vector3.zero;
			foreach (Transform item in this.gameObject.transform) {
				if(item.gameObject.activeSelf){
					item.gameObject.SetActive (false);
				}
			}
		}
	}
	public void TimesUpDisableTheTask(){
		transform.localPosition = Vector3.zero;
	}
	/// <summary>
	/// Each call applies at most one stage promotion, then refreshes the Ok buttons and handles map
	/// unlocks. Targets grow with TASK. With TASK 2, stage 1 needs Mission1Finished and a count of
	/// 3. Stage 2 needs mission 2 finished and a count of 4. Stage 3 needs 5 mission 3 items while
	/// TimerSeconds is above zero.
	/// </summary>
	public void Check(){
		if(StateManager.instanRef.Level[theCurrentTaskIndex]==1 && StateManager.instanRef.Mission1Finished[StateManager.instanRef.TASK-1] && StateManager.instanRef.ObjectiveItemCount[theCurrentTaskIndex]>=1+StateManager.instanRef.TASK){
			TheDistanceTimer.TheTarget = StateManager.instanRef.floatDistanceAmountExtraMission();
			TheTaskTimer.TheTarget = 1+StateManager.instanRef.TASK;
			StateManager.instanRef.Level[theCurrentTaskIndex] = 2;
			// The count resets on each promotion, so the next stage starts from zero.
			StateManager.instanRef.ObjectiveItemCount[theCurrentTaskIndex] = 0;
				StateManager.instanRef.WinCounter();
			TaskInstantiator.CheckForMission23 ();
			TheMission2Instantiators.ClearAndStart();
			CheckForFreeItems();
		}else if(StateManager.instanRef.Level[theCurrentTaskIndex]==2 && StateManager.instanRef.ObjectiveItemCount[theCurrentTaskIndex]>=2+StateManager.instanRef.TASK && StateManager.instanRef.Misssion2Finished[StateManager.instanRef.TASK-1]){
			TheCoinsTimer.TheTarget = StateManager.instanRef.intCoinsAmountExtraMission();
			TheTaskTimer.TheTarget = 2+StateManager.instanRef.TASK;
			StateManager.instanRef.CoinsForMission2 = 0;
				StateManager.instanRef.WinCounter();
			StateManager.instanRef.ObjectiveItemCount[theCurrentTaskIndex] = 0;
			StateManager.instanRef.Level[theCurrentTaskIndex] = 3;
			TaskInstantiator.CheckForMission23 ();
			TheMission2Instantiators.ClearAndStart();
			CheckForFreeItems();
		}else if(StateManager.instanRef.Level[theCurrentTaskIndex]==3 && StateManager.instanRef.ItemsForMission3>=3+StateManager.instanRef.TASK && StateManager.instanRef.TimerSeconds>0){
			TheTaskTimer.TheTarget = 3+StateManager.instanRef.TASK;
				StateManager.instanRef.WinCounter();
			StateManager.instanRef.Level[theCurrentTaskIndex] = 4;
			// Stage 3 moves the mission 3 tally into the overall totals and the per-task counters,
			// then clears it.
			StateManager.instanRef.totalQuaretecs = StateManager.instanRef.totalQuaretecs+StateManager.instanRef.ItemsForMission3;

			StateManager.instanRef.ObjectiveItemCount[theCurrentTaskIndex] = StateManager.instanRef.ItemsForMission3;
			StateManager.instanRef.ObjectiveItemCountForTask[theCurrentTaskIndex] = StateManager.instanRef.ObjectiveItemCountForTask[theCurrentTaskIndex]+(StateManager.instanRef.ItemsForMission3);
			StateManager.instanRef.ItemsForMission3 = 0;
			StateManager.instanRef.MakeAchievement();
				// TASK stops at 10. Below 10, the next task's Level is set to 1 so its first stage
				// can begin.
				if(StateManager.instanRef.TASK<10){
					StateManager.instanRef.TASK++;
					StateManager.instanRef.Level[StateManager.instanRef.TASK-1] = 1;
				}
			TaskInstantiator.CheckForMission23 ();
			TheMission2Instantiators.ClearAndStart();
			CheckForFreeItems();
		}
		// The normal Ok button is the default; the unlock button replaces it only when a map
		// unlock below happens.
		if(!OkNormal.activeInHierarchy){
			OkNormal.SetActive(true);
		}
		if(OkUnlock.activeInHierarchy){
			OkUnlock.SetActive(false);
		}
		// Each unlock depends on TASK after any advance above and on its lock flag. Clearing the
		// flag keeps the unlock from repeating.
		if(StateManager.instanRef.TASK==3 && StateManager.instanRef.OldDamasLocked){
			StateManager.instanRef.DidChoseLevel = false;
			TheWinningUI.NewLevelUnlocked = true;
			StateManager.instanRef.OldDamasLocked = false;
			if(OkNormal.activeInHierarchy){
				OkNormal.SetActive(false);
			}
			if(!OkUnlock.activeInHierarchy){
				OkUnlock.SetActive(true);
			}
		}else if(StateManager.instanRef.TASK==5 && StateManager.instanRef.WaterLocked){
			StateManager.instanRef.DidChoseLevel = false;
			TheLevelManager.CheckForLevel5Unlock();
			TheWinningUI.NewLevelUnlocked = true;
			StateManager.instanRef.WaterLocked = false;
			StateManager.instanRef.CheckForMaterialResources();
			if(OkNormal.activeInHierarchy){
				OkNormal.SetActive(false);
			}
			if(!OkUnlock.activeInHierarchy){
				OkUnlock.SetActive(true);
			}
		}else if(StateManager.instanRef.TASK==7 && StateManager.instanRef.EgyptLocked){
			StateManager.instanRef.DidChoseLevel = false;
			TheWinningUI.NewLevelUnlocked = true;
			StateManager.instanRef.EgyptLocked = false;
			StateManager.instanRef.CheckForMaterialResources();
			if(OkNormal.activeInHierarchy){
				OkNormal.SetActive(false);
			}
			if(!OkUnlock.activeInHierarchy){
				OkUnlock.SetActive(true);
			}
		}else if(StateManager.instanRef.TASK==9 && StateManager.instanRef.MummyLocked){
			StateManager.instanRef.DidChoseLevel = false;
			TheWinningUI.NewLevelUnlocked = true;
			StateManager.instanRef.MummyLocked = false;
			StateManager.instanRef.CheckForMaterialResources();
			if(OkNormal.activeInHierarchy){
				OkNormal.SetActive(false);
			}
			if(!OkUnlock.activeInHierarchy){
				OkUnlock.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Records TASK as the task whose items sit above people. It sets ForChildrenHelp at task 1 or
	/// ForWomanHelp at task 4. GeneralPeopleHelping is set only when neither flag is true, which
	/// includes flags left over from earlier calls.
	/// </summary>
	public void EnableThePeople(){
		StateManager.instanRef.TaskOfItemsAbovePeople = StateManager.instanRef.TASK;
		if(StateManager.instanRef.TASK == 1){
			StateManager.instanRef.ForChildrenHelp = true;	
		}else 
			if(StateManager.instanRef.TASK == 4){
			StateManager.instanRef.ForWomanHelp = true;
		}
		if(!StateManager.instanRef.ForWomanHelp && !StateManager.instanRef.ForChildrenHelp){
			StateManager.instanRef.GeneralPeopleHelping = true;
		
		}
	}
	/// <summary>
	/// Clears the four one-time reward flags after each stage promotion; each flag is written only
	/// if it is currently true.
	/// </summary>
	void CheckForFreeItems(){
		if(StateManager.instanRef.VideoCoinsSaveWatched){
			StateManager.instanRef.VideoCoinsSaveWatched = false;
		}
		if(StateManager.instanRef.VideoHeartsSaveWatched){
			StateManager.instanRef.VideoHeartsSaveWatched = false;
		}
		if(StateManager.instanRef.PostSaveNumberDone){
			StateManager.instanRef.PostSaveNumberDone = false;
		}
		if(StateManager.instanRef.inviteSaveNumberDone){
			StateManager.instanRef.inviteSaveNumberDone = false;
		}
	}
}
