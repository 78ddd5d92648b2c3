/*
 * A grounded, unprotected, living player entering the trigger gets the LosesHawenJump reaction and
 * a trigger sound at once. Update then runs the loss bookkeeping.
 */
using UnityEngine;

public class ObstacleBombWater : MonoBehaviour {
	
	public bool Burn;

	void Update()
	{
		// Burn hands the hit from the physics callback to Update and is cleared so the coroutine
		// starts once per hit.
		if(Burn){
			StateManager.instanRef.StartCoroutine ("LoseCounter");
			Burn=false;
			if(StateManager.instanRef.Hearts>=1){
				StateManager.instanRef.MinusOne.GetComponent<Animator>().SetTrigger("Start");
			}
			
		}
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player" && !StateManager.instanRef.Power_bool_Protect
		   && !StateManager.instanRef.ContinuePlaying && StateManager.instanRef.DobrjyMovem.IsGround && !StateManager.instanRef.DobrjyMovem.IsDead){
			
			Burn=true;
			StateManager.instanRef.DobrjyMovem.LosesHawenJump();
			StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();
		}
	}
}
