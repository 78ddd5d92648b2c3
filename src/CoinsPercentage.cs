/*
 * Spawns a pooled coin at this spot, by chance, each time the spot comes into view. Once the
 * player has passed and the spot leaves view, the coin goes back to the StandardCoins2 pool.
 */
using UnityEngine;

public class CoinsPercentage : MonoBehaviour {

	public bool Trigger;
	public GameObject TheChosen;

	void OnBecameInvisible() {
		
		if(StateManager.instanRef.DobrjyObject.transform.position.x > transform.position.x && !Trigger && TheChosen != null)
		{
			TheChosen.SetActive(false);
			StateManager.instanRef.TheRoadLists.StandardCoins2.Add(TheChosen);
			TheChosen = null;
		}
		
		
	}

	void OnDisable(){
		// A true Trigger marks the spot as free to spawn again.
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

		// Random.value lies in 0..1, so a threshold of 0.7 gives about a 30% chance.
		if(Random.value >StateManager.instanRef.TheValueOfApearingToCoins && Trigger)
		{	
			Trigger = false;
			if( StateManager.instanRef.TheRoadLists.StandardCoins2[0] != null)
			{	
				TheChosen = StateManager.instanRef.TheRoadLists.StandardCoins2[0];
				TheChosen.transform.position = transform.position;
				StateManager.instanRef.TheRoadLists.StandardCoins2.Remove(TheChosen);
				TheChosen.SetActive(true);
			}
			
		}
	}
	
}
