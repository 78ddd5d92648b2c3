/*
 * Drives the results screen for the current task. DisableAll first hides all fourteen panels. Then
 * Change, which runs on every enable, or Check(int) turns on the panels that match the task's
 * level, its collected item count and its mission-finished flags in StateManager. PlayNext instead
 * picks the next unfinished task and loads scene 2. Every panel field must be assigned, because
 * DisableAll touches each one.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompleted : MonoBehaviour {
	public Sprite WonSprite;
	public Sprite LockedSprite;
	public GameObject BackViewDidntWin;
	public GameObject BackViewWonOnPart;
	public GameObject BackViewWonOnPartMainMission;
	public GameObject BackViewWonOnPartExtraMission;
	public GameObject TheMainMissionDidntWin;
	public GameObject TheMainMission;
	public GameObject ExtraMissinDidntWin;
	public GameObject ExtraMissionWonOnly;
	
	public GameObject FirstStepWonThisOnly;
	public GameObject SecondStepWonThisOnly;
	public GameObject ThirdStepWonThisOnly;
	public GameObject FirstStepDidntFInish;
	public GameObject SecondStepDidntFInish;
	public GameObject ThirdStepDidntFInish;
	// Use this for initialization
	void Start () {
		Close ();
	}
	public void Close(){	
		}//end close
		/// <summary>
		/// Does nothing once TaskFinishSyria is true. Otherwise it takes the first task whose level
		/// is neither 0 nor 4 and loads scene 2 with NumberToWatch 1 and showTaskInPlayScene false.
		/// For example, levels 4,0,2 give TASK 3. If no task qualifies, nothing changes.
		/// </summary>
		public void PlayNext(){
		if(StateManager.instanRef.TaskFinishSyria==false){
		foreach (int Struct in StateManager.instanRef.Level) {
			// IndexOf returns the first slot holding this value, which is the current slot here
			// because every earlier slot held 0 or 4.
			if(Struct!=0&&Struct!=4){StateManager.instanRef.TASK=(StateManager.instanRef.Level.IndexOf (Struct)+1);
				Application.LoadLevel(2);
				StateManager.instanRef.NumberToWatch=1;
					StateManager.instanRef.showTaskInPlayScene=false;
				break;
			}
			
			}
		}
	}
		/// <summary>
		/// Compares the current level with the given one. If they are equal, every panel stays
		/// hidden. If the current level is lower, the main mission shows along with the won marker
		/// for steps 1 to 3. If it is higher, the main mission and the third-step marker show,
		/// whether or not the level is 4.
		/// </summary>
		public void Check(int Level){
		DisableAll();
		if( StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==Level){
			return;
		}else if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]<Level){
			
			if(!TheMainMission.activeInHierarchy){
				TheMainMission.SetActive(true);
				}
			
			// A current level of 0 passes none of these tests, so only the main mission shows.
			if( StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==1){
				if(!FirstStepWonThisOnly.activeInHierarchy){
					FirstStepWonThisOnly.SetActive(true);
					}
				}else if( StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==2){
					if(!SecondStepWonThisOnly.activeInHierarchy){
						SecondStepWonThisOnly.SetActive(true);
						}

					}else if( StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==3){
						if(!ThirdStepWonThisOnly.activeInHierarchy){
							ThirdStepWonThisOnly.SetActive(true);
							}	
						}

		}else if( StateManager.instanRef.Level[StateManager.instanRef.TASK-1]>Level){
			if( StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==4){
				if(!TheMainMission.activeInHierarchy){
					TheMainMission.SetActive(true);
					}
				if(!ThirdStepWonThisOnly.activeInHierarchy){
					ThirdStepWonThisOnly.SetActive(true);
					}

				}else{
				if(!TheMainMission.activeInHierarchy){
					TheMainMission.SetActive(true);
					}
				if(!ThirdStepWonThisOnly.activeInHierarchy){
					ThirdStepWonThisOnly.SetActive(true);
					}				
				}
			}
		}// end 
		void OnEnable(){
		Change ();
	
		}// 
		/// <summary>
		/// Levels 4 and 0 each show the main mission with a single step marker. Levels 1 to 3
		/// instead judge the main mission by item count and the extra mission by that step's
		/// finished flag.
		/// </summary>
		public void Change(){
			
		DisableAll();

		if( StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==4){
			if(!TheMainMission.activeInHierarchy){
				TheMainMission.SetActive(true);
				}
			if(!ThirdStepWonThisOnly.activeInHierarchy){
				ThirdStepWonThisOnly.SetActive(true);
				}
			
			}else if( StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==0){
			if(!TheMainMission.activeInHierarchy){
				TheMainMission.SetActive(true);		
				}
			if(!FirstStepWonThisOnly.activeInHierarchy){
				FirstStepWonThisOnly.SetActive(true);	
				}

			}else{
			// The target matches the one shown elsewhere, TASK plus level: TASK 2 at level 1 needs
			// 3, so a count of 2 shows the didn't-win views.
			if(StateManager.instanRef.ObjectiveItemCount[StateManager.instanRef.TASK-1]< StateManager.instanRef.Level[StateManager.instanRef.TASK-1]+StateManager.instanRef.TASK){
			BackViewDidntWin.SetActive(true);
					TheMainMissionDidntWin.SetActive(true);

				}else{
				BackViewWonOnPart.SetActive(true);
					BackViewWonOnPartMainMission.SetActive(true);
					TheMainMission.SetActive(true);
				}
			
				
				// The won and didn't-win backgrounds can both end up active, for example when the
				// main mission is met but Mission1Finished is false.
				if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==1){
				if(StateManager.instanRef.Mission1Finished[StateManager.instanRef.TASK-1]==false){
					FirstStepDidntFInish.SetActive(true);
					BackViewDidntWin.SetActive(true);
					ExtraMissinDidntWin.SetActive(true);
					}else if(StateManager.instanRef.Mission1Finished[StateManager.instanRef.TASK-1]==true){
						BackViewWonOnPart.SetActive(true);
					BackViewWonOnPartExtraMission.SetActive(true);
						ExtraMissionWonOnly.SetActive(true);
						FirstStepWonThisOnly.SetActive(true);
						}
			}else if(	StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==2){
				if(StateManager.instanRef.Misssion2Finished[StateManager.instanRef.TASK-1]==false){
					SecondStepDidntFInish.SetActive(true);
						BackViewDidntWin.SetActive(true);
						ExtraMissinDidntWin.SetActive(true);
					}else if(StateManager.instanRef.Misssion2Finished[StateManager.instanRef.TASK-1]==true){
						BackViewWonOnPart.SetActive(true);
						BackViewWonOnPartExtraMission.SetActive(true);
					ExtraMissionWonOnly.SetActive(true);
						SecondStepWonThisOnly.SetActive(true);
						}
										
				}
			else if(	StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==3){
				// Level 3 always shows the third step as unfinished, with no flag checked.
				ThirdStepDidntFInish.SetActive(true);
					BackViewDidntWin.SetActive(true);
					ExtraMissinDidntWin.SetActive(true);
							}
			}

		}//end Change
		/// <summary>
		/// Hides all fourteen panels, calling SetActive only on those currently active.
		/// </summary>
		private void DisableAll(){
		if(BackViewDidntWin.activeSelf==true)
			BackViewDidntWin.SetActive(false);
		if(BackViewWonOnPart.activeSelf==true)
			BackViewWonOnPart.SetActive(false); 
		if(BackViewWonOnPartMainMission.activeSelf==true)
			BackViewWonOnPartMainMission.SetActive(false);
		if(BackViewWonOnPartExtraMission.activeSelf==true)
			BackViewWonOnPartExtraMission.SetActive(false);
		if(TheMainMissionDidntWin.activeSelf==true)
			TheMainMissionDidntWin.SetActive(false);
		if(TheMainMission.activeSelf==true)
			TheMainMission.SetActive(false);
		if(ExtraMissinDidntWin.activeSelf==true)
			ExtraMissinDidntWin.SetActive(false);
		if(ExtraMissionWonOnly.activeSelf==true)
			ExtraMissionWonOnly.SetActive(false);
		if(FirstStepWonThisOnly.activeSelf==true)
			FirstStepWonThisOnly.SetActive(false);
		if(SecondStepWonThisOnly.activeSelf==true)
			SecondStepWonThisOnly.SetActive(false);
		if(ThirdStepWonThisOnly.activeSelf==true)
			ThirdStepWonThisOnly.SetActive(false);
		if(FirstStepDidntFInish.activeSelf==true)
			FirstStepDidntFInish.SetActive(false);
		if(SecondStepDidntFInish.activeSelf==true)
			SecondStepDidntFInish.SetActive(false);
		if(ThirdStepDidntFInish.activeSelf==true)
			ThirdStepDidntFInish.SetActive(false);
		}//end disablall

}//end class
