/*
 * Shows the hat GameObjects that match a dress index from StateManager, after first hiding every
 * hat in the Hats array. CheckInPlay uses currentDress and CheckInMenue uses currentDressInMenue.
 * Enabling this object runs CheckInPlay.
 */
using UnityEngine;

public class ChangeHats : MonoBehaviour {
	public GameObject[] Hats;
	public void CheckInPlay () {
		// Clearing first ensures only the hats for the current index stay active; a null entry in
		// Hats would throw here.
		foreach(GameObject Hatz in Hats){
			if(Hatz.activeInHierarchy){
				Hatz.SetActive(false);
			}
		}


		if (StateManager.instanRef.currentDress == 0) {
			Hats[0].SetActive(true);
		}
		if (StateManager.instanRef.currentDress == 1) {
			Hats[1].SetActive(true);
		}

		// Index 2 shows two hats at once, Hats[2] and Hats[0].
		if (StateManager.instanRef.currentDress == 2) {
			Hats[2].SetActive(true);
			Hats[0].SetActive(true);
		}

		if (StateManager.instanRef.currentDress == 3) {
			Hats[3].SetActive(true);
		}
		if (StateManager.instanRef.currentDress == 4) {
			Hats[4].SetActive(true);
		}
		
		if (StateManager.instanRef.currentDress == 5) {
			Hats[5].SetActive(true);
		}
	}


	public void CheckInMenue () {
		foreach(GameObject Hatz in Hats){
			if(Hatz.activeInHierarchy){
				Hatz.SetActive(false);
			}
		}
		if (StateManager.instanRef.currentDressInMenue == 0) {
			Hats[0].SetActive(true);
		}
		if (StateManager.instanRef.currentDressInMenue == 1) {
			Hats[1].SetActive(true);
		}
		
		if (StateManager.instanRef.currentDressInMenue == 2) {
			Hats[2].SetActive(true);
			Hats[0].SetActive(true);
		}
		
		if (StateManager.instanRef.currentDressInMenue == 3) {
			Hats[3].SetActive(true);
		}
		if (StateManager.instanRef.currentDressInMenue == 4) {
			Hats[4].SetActive(true);
		}
		
		if (StateManager.instanRef.currentDressInMenue == 5) {
			Hats[5].SetActive(true);
		}
	}
	void OnEnable(){
		CheckInPlay ();
	}
}
