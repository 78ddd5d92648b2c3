/*
 * Lends a pooled coin from StandardCoins3 to this object's position when it comes into view, by
 * chance, and returns it to that list once it leaves view behind DobrjyObject.
 */
using UnityEngine;

public class CoinsPercentageOthers : MonoBehaviour {
	public bool Trigger;
	public GameObject TheChosen; 
	void OnBecameInvisible(){
		if (StateManager.instanRef.DobrjyObject.transform.position.x >gameObject.transform.position.x && Trigger == false
			&& TheChosen != null){
			TheChosen.SetActive (false);
			StateManager.instanRef.TheRoadLists.StandardCoins3.Add (TheChosen);
			TheChosen = null;
		}
	}
	void OnDisable(){
		if (Trigger == false){
			Trigger = true;
		}
	}
	void OnEnable(){
		if (Trigger == false){
			Trigger = true;
		}
	}
	void OnBecameVisible(){
		// Trigger is set true only by OnEnable or OnDisable, so at most one coin is taken per
		// enable or disable cycle.
		if (Random.value > StateManager.instanRef.TheValueOfApearingToCoins && Trigger == true){
			Trigger = false;
			if (StateManager.instanRef.TheRoadLists.StandardCoins3 [0] != null) {
				TheChosen = StateManager.instanRef.TheRoadLists.StandardCoins3 [0];
				TheChosen.transform.position = gameObject.transform.position;
				StateManager.instanRef.TheRoadLists.StandardCoins3.Remove (TheChosen);
				TheChosen.SetActive (true);

			}
		}
	}
}
