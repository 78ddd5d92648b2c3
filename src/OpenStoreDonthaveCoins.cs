/*
 * Handles store navigation for a player short of coins. DontHaveMoney makes sure MenuCanvas is
 * active, shows TheStore, hides UpperUIs, Levels, LowerRightCorner and Played, and disables
 * TheCam. The other two methods hide MenuCanvas while the costume canvas is up, and reset
 * LevelsPanel to unit scale once LevelOpen is set.
 */
using UnityEngine;

public class OpenStoreDonthaveCoins : MonoBehaviour {
	public GameObject MenuCanvas;
	public GameObject CustumeCanvas;
	public GameObject TheStore;
	public GameObject UpperUIs;
	public GameObject Levels;
	public GameObject LowerRightCorner;
	public GameObject Played;
	public Camera TheCam;
	public bool LevelOpen;
	public GameObject LevelsPanel;
	void Start () {
	
	}
	
	public void DontHaveMoney(){
	
		
if(!MenuCanvas.activeInHierarchy){
	MenuCanvas.SetActive(true);

}
		TheStore.SetActive (true);	
								UpperUIs.SetActive (false);
								Levels.SetActive (false);
								LowerRightCorner.SetActive (false);
								Played.SetActive (false);
								TheCam.enabled = false;

	
		}

	public void CheckForCustumeCanvas(){
		if (CustumeCanvas.activeInHierarchy) {
						MenuCanvas.SetActive (false);
				}
		}




	public void CheckforLevelOpen(){
					if (LevelOpen){
						LevelsPanel.transform.localScale=new Vector3(1,1,1);
						LevelOpen=false;
						}
				}


	}
