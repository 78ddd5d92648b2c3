/*
 * Shows the single icon matching StateManager's currentDress and toggles the optional Applied
 * object, re-running on every enable.
 */
using UnityEngine;

public class CharacterChoseIcon : MonoBehaviour {
	public GameObject[] icons;
	public GameObject Applied;
	void OnEnable(){
		Check ();
	}

	public void Check () {
		// All icons are hidden first, so an index outside 0 to 5 leaves every icon hidden and
		// Applied untouched.
		foreach(GameObject iccon in icons){
			if(iccon.activeInHierarchy){
				iccon.SetActive(false);
			}
		}

		// Applied is hidden only for index 0 and shown for 1 through 5; a null Applied is skipped.
		if (StateManager.instanRef.currentDress == 0) {
			icons[0].SetActive(true);
			if(Applied!=null){
				Applied.SetActive(false);
			}
		}
		if (StateManager.instanRef.currentDress == 1) {
			icons[1].SetActive(true);
			if(Applied!=null){
				Applied.SetActive(true);
			}
		}
		
		if (StateManager.instanRef.currentDress == 2) {
			icons[2].SetActive(true);
			if(Applied!=null){
				Applied.SetActive(true);
			}
		}
		
		if (StateManager.instanRef.currentDress == 3) {
			icons[3].SetActive(true);
			if(Applied!=null){
				Applied.SetActive(true);
			}
		}
		if (StateManager.instanRef.currentDress == 4) {
			icons[4].SetActive(true);
			if(Applied!=null){
				Applied.SetActive(true);
			}
		}
		
		if (StateManager.instanRef.currentDress == 5) {
			if(Applied!=null){
				Applied.SetActive(true);
			}
			icons[5].SetActive(true);
		}
	}

}
