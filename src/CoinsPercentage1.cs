/*
 * Works like the StandardCoins2 spawner but draws from and refills StandardCoins1. A coin is taken
 * on appearance by chance and returned once the player passes.
 */
using UnityEngine;

public class CoinsPercentage1 : MonoBehaviour {
	
	public bool Trigger;
	public GameObject TheChosen;

	void OnBecameInvisible() {
		
		// The coin is returned only when the player's x is beyond this spot and a coin is still
		// held.
		if(StateManager.instanRef.DobrjyObject.transform.position.x > transform.position.x && !Trigger && TheChosen != null)
		{
			TheChosen.SetActive(false);
			StateManager.instanRef.TheRoadLists.StandardCoins1.Add(TheChosen);
			TheChosen = null;
		}

		
	}

	void OnDisable(){
		if (!Trigger) {
			Trigger = true;
		}
	}
	
	void OnEnable(){
		if (!Trigger) {
			Trigger = true;
		}
	}
	
	void  OnBecameVisible() {
		
		if(Random.value >StateManager.instanRef.TheValueOfApearingToCoins && Trigger)
		{	
			Trigger = false;
			if( StateManager.instanRef.TheRoadLists.StandardCoins1[0] != null)
			{	
				// The coin is taken from the head of the pool and removed, so no other spot gets
				// it while it is in use.
				TheChosen = StateManager.instanRef.TheRoadLists.StandardCoins1[0];
				TheChosen.transform.position = transform.position;
				StateManager.instanRef.TheRoadLists.StandardCoins1.Remove(TheChosen);
				TheChosen.SetActive(true);
			}
			
		}
	}	
}
