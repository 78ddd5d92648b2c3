/*
 * Runs a five-level selection panel. It highlights the chosen level, shows lock overlays from
 * StateManager's flags, plays "nDown"/"nUp" animator triggers, and unlocks levels by spending
 * AllAngels. AnimaDownInt holds the level whose detail is down (0 for none) and DownDone blocks
 * opening another; UnlockeButton sets them, and backButton and AfterPurchased reset them. A
 * purchase saves state and raises the detail two seconds later. Its two one-shot flags let Idle
 * refresh the UI and CloseTheLevelsAfterPurchas close the panel and replay the level.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsUIManager : MonoBehaviour {

	public LevelUIChose TheLevelUIChose;
	public GameObject GetMore, GetMorePanel;
	public OpenStoreDonthaveCoins LevelsisOpenDontHaveCoins;
	public GameObject Locked2, Locked3, Locked4, Locked5;
	public GameObject Locked2PanelInfo, Locked3PanelInfo, Locked4PanelInfo, Locked5PanelInfo;

	public Animator Anim;

	/// <summary>
	/// 0 means no detail is down and 1 to 5 match the trigger names; UnlockPurchase uses it to pick
	/// which lock flag to clear.
	/// </summary>
	public int AnimaDownInt;
	public GameObject TheBigPanelToClose;

	/// <summary>
	/// Stays true from UnlockeButton until an Up trigger resets it, and while it is true further
	/// level presses are ignored.
	/// </summary>
	public bool DownDone = false;

	public bool GameIsPurchasedForCloseButton;
	public bool GameIsPurchasedForIdle;

	public ButtonsFunctionInplay TheButtonsFunctions;

	public GameObject DisableTheTouch;

	public AllANgel TheAngelCounter;

	/// <summary>
	/// CheckForUI indexes this by level number 1 to 5, so it needs at least six entries.
	/// </summary>
	public GameObject[] TheImagesChosen;

	public GameObject[] PanelsToDisable;
	// Use this for initialization
	void OnEnable () {
	
		// Every enable starts with no detail down and hides each panel in PanelsToDisable before
		// refreshing the highlights and locks.
		AnimaDownInt = 0;
		foreach(GameObject  aLevelsdUI in PanelsToDisable){
			if(aLevelsdUI.activeSelf){
				aLevelsdUI.SetActive(false);
				}

				}

		CheckForUI ();
		AnimaDownInt = 0;
	}

	/// <summary>
	/// Highlight priority: TASK 5 forces image 3, then an explicit choice shows its own image.
	/// Failing both, the highest unlocked level wins, checked from Mummy (5) down to Old Damas (2),
	/// with 1 as the fallback. Example: Mummy and Egypt locked, Water unlocked, no choice gives
	/// image 3. A chosen level outside 1 to 5 shows no image.
	/// </summary>
	void CheckForUI(){
		
		DisableAllImages ();
		if (StateManager.instanRef.TASK == 5) {
			TheImagesChosen [3].SetActive (true);
		}else if (StateManager.instanRef.DidChoseLevel) {
			if (StateManager.instanRef.TheChoseLevel == 1) {
				TheImagesChosen [1].SetActive (true);
			}
			if (StateManager.instanRef.TheChoseLevel == 2) {
				TheImagesChosen [2].SetActive (true);
			}
			if (StateManager.instanRef.TheChoseLevel == 3) {
				TheImagesChosen [3].SetActive (true);
			}
			if (StateManager.instanRef.TheChoseLevel == 4) {
				TheImagesChosen [4].SetActive (true);
			}
			if (StateManager.instanRef.TheChoseLevel == 5) {
				TheImagesChosen [5].SetActive (true);
			}
				} else if (!StateManager.instanRef.MummyLocked) {

			TheImagesChosen[5].SetActive(true);

				}else{
			if (!StateManager.instanRef.EgyptLocked) {
				
				TheImagesChosen[4].SetActive(true);
				
					}
			else if (!StateManager.instanRef.WaterLocked) {

				TheImagesChosen[3].SetActive(true);
				
					}else if (!StateManager.instanRef.OldDamasLocked) {
				
				TheImagesChosen[2].SetActive(true);
				
					}else {
				
				TheImagesChosen[1].SetActive(true);
				
					}

				
			}
		//Old Damas
		if (StateManager.instanRef.OldDamasLocked) {
						// Each lock overlay then mirrors its StateManager flag.
						if (!Locked2.activeInHierarchy) {
								Locked2.SetActive (true);
						}
				} else  if (!StateManager.instanRef.OldDamasLocked) {
			if(Locked2.activeInHierarchy){
	Locked2.SetActive (false);
				}

		}
		//Water locked
			if (StateManager.instanRef.WaterLocked) {
				if(!Locked3.activeInHierarchy){
				Locked3.SetActive (true);}
		}else  if (!StateManager.instanRef.WaterLocked) {
				if(Locked3.activeInHierarchy){
				Locked3.SetActive (false);}
				
		}
		//Egypt Locked
		if (StateManager.instanRef.EgyptLocked) {
						if (!Locked4.activeInHierarchy) {
								Locked4.SetActive (true);
				}
		} else  if (!StateManager.instanRef.EgyptLocked) {
			if(Locked4.activeInHierarchy){
				Locked4.SetActive (false);
				}
				
		}
		//Mummy Locked
		if (StateManager.instanRef.MummyLocked) {
						if(!Locked5.activeInHierarchy){
								Locked5.SetActive (true);
								}
				} else  if (!StateManager.instanRef.MummyLocked) {
			if(Locked5.activeInHierarchy){
				Locked5.SetActive (false);}
				
		}
	}

	//the Purchase is here
	public void UnlockPurchase(int coins){


		// The balance may equal the cost, e.g. 100 angels at cost 100 leaves 0; touch stays
		// blocked by DisableTheTouch until CloseTheLevelsAfterPurchas2.
		if (StateManager.instanRef.AllAngels >= coins) {
			StateManager.instanRef.AllAngels-=coins;
			StateManager.instanRef.CheckForSavingCloudBool = true;
				StateManager.instanRef.TheListOfSounds.PurchasedSound.Play ();
			DisableTheTouch.SetActive(true);
			TheAngelCounter.Check(coins);
			// Only levels 2 to 5 have lock flags; with AnimaDownInt at 0 or 1 the coins are spent
			// and no flag changes.
			if (AnimaDownInt == 2) {
				StateManager.instanRef.OldDamasLocked = false;
			} else if (AnimaDownInt == 3) {
				StateManager.instanRef.WaterLocked = false;
			} else if (AnimaDownInt == 4) {
				StateManager.instanRef.EgyptLocked = false;
			} else if (AnimaDownInt == 5) {
				StateManager.instanRef.MummyLocked = false;
					}

			// The bought level becomes the chosen one before saving, so the next CheckForUI
			// highlights it.
			StateManager.instanRef.DidChoseLevel = true;
			StateManager.instanRef.TheChoseLevel = AnimaDownInt;
			StateManager.instanRef.CheckForMaterialResources ();
			GameIsPurchasedForCloseButton = true;
			GameIsPurchasedForIdle = true;
			StateManager.instanRef.Save();
			// AfterPurchased reads AnimaDownInt after the delay; if backButton reset it first, no
			// Up trigger fires.
			Invoke("AfterPurchased", 2);
				} else {

			GetMore.SetActive (true);
			GetMorePanel.SetActive(true);
			// Too few angels opens GetMore and shrinks this panel to zero scale while it stays
			// active.
			transform.localScale = new Vector2 (0, 0);
			LevelsisOpenDontHaveCoins.LevelOpen = true;
				}
		}

	/// <summary>
	/// Raises the detail of the bought level and clears the open state; level 1 has no lock and is
	/// not handled here.
	/// </summary>
	void AfterPurchased(){

		if (AnimaDownInt == 2) {
			Anim.SetTrigger("2Up");
			AnimaDownInt = 0;
			DownDone = false;
				}
		if (AnimaDownInt == 3) {
			Anim.SetTrigger("3Up");
			AnimaDownInt = 0;
			DownDone = false;
		}
		if (AnimaDownInt == 4) {
			Anim.SetTrigger("4Up");
			AnimaDownInt = 0;
			DownDone = false;
		}
		if (AnimaDownInt == 5) {
			Anim.SetTrigger("5Up");
			AnimaDownInt = 0;
			DownDone = false;
		}
	}

	/// <summary>
	/// DownDone is set for any TheLevel, even one outside 1 to 5, which fires no trigger and leaves
	/// AnimaDownInt unchanged.
	/// </summary>
	public void UnlockeButton(int TheLevel){
		if (!DownDone) {

				if (TheLevel == 1) {
		
						Anim.SetTrigger ("1Down");
						AnimaDownInt = 1;
				}
				if (TheLevel == 2) {
		
						Anim.SetTrigger ("2Down");
						AnimaDownInt = 2;
				}
				if (TheLevel == 3) {
		
						Anim.SetTrigger ("3Down");
						AnimaDownInt = 3;
				}
				if (TheLevel == 4) {
		
						Anim.SetTrigger ("4Down");
						AnimaDownInt = 4;
				}
				if (TheLevel == 5) {
		
						Anim.SetTrigger ("5Down");
						AnimaDownInt = 5;
				}

				DownDone = true;
				}
	}

	/// <summary>
	/// With no detail down, the whole panel closes; otherwise only that level's detail is raised
	/// and the panel stays open, so two presses are needed to leave from an opened level.
	/// </summary>
	public void backButton(){
		
		TheLevelUIChose.Check ();
		if (AnimaDownInt == 0) {
			TheBigPanelToClose.SetActive(false);
				}
		if (AnimaDownInt == 1) {
			Anim.SetTrigger("1Up");
			AnimaDownInt = 0;
			DownDone = false;
		}
		if (AnimaDownInt == 2) {
			Anim.SetTrigger("2Up");
			AnimaDownInt = 0;
			DownDone = false;
				}
		if (AnimaDownInt == 3) {
			Anim.SetTrigger("3Up");
			AnimaDownInt = 0;
			DownDone = false;
		}
		if (AnimaDownInt == 4) {
			Anim.SetTrigger("4Up");
			AnimaDownInt = 0;
			DownDone = false;
		}
		if (AnimaDownInt == 5) {
			Anim.SetTrigger("5Up");
			AnimaDownInt = 0;
			DownDone = false;
		}
	}

	/// <summary>
	/// Refreshes the highlights and locks once after a purchase, then clears its flag.
	/// </summary>
	public void Idle(){
		if (GameIsPurchasedForIdle) {
			GameIsPurchasedForIdle=false;
			CheckForUI ();
				}
		}

	/// <summary>
	/// Does nothing unless a purchase set the flag; otherwise it closes the panel one second later.
	/// </summary>
	public void CloseTheLevelsAfterPurchas(){
		if (GameIsPurchasedForCloseButton) {
			Invoke("CloseTheLevelsAfterPurchas2", 1);
		}
	}

	/// <summary>
	/// Closing also restarts the level and re-enables touch.
	/// </summary>
	void CloseTheLevelsAfterPurchas2(){
		TheBigPanelToClose.SetActive (false);
		GameIsPurchasedForCloseButton = false;
		TheButtonsFunctions.ReplayTheLevell ();
		DisableTheTouch.SetActive (false);
	}

	void DisableAllImages(){
		
		foreach (GameObject aImage in TheImagesChosen) {
			if (aImage.activeSelf) {
				aImage.SetActive (false);
					}
				}
		
		}

	/// <summary>
	/// backButton raises any open detail, but it closes the panel only when none was open, so the
	/// panel is hidden explicitly afterwards.
	/// </summary>
	public void ChoseThisLevel(int theChoseLevelNum){

		if (!StateManager.instanRef.DidChoseLevel) {
			StateManager.instanRef.DidChoseLevel = true;
				}
		StateManager.instanRef.TheChoseLevel = theChoseLevelNum;
		CheckForUI ();
		backButton ();
		TheButtonsFunctions.ReplayTheLevell ();
		TheBigPanelToClose.SetActive (false);
		}

	/// <summary>
	/// Hides the panel even when backButton only raised a level detail.
	/// </summary>
	public void CloseTheWholePanel(){
		backButton ();
		TheBigPanelToClose.SetActive (false);
		}
}
