/*
 * Gives an unprotected, living player the LosesHawenJump reaction and sound on contact. Unlike
 * ObstacleBombWater, it applies in the air as well. Update then runs the loss bookkeeping once.
 */
using UnityEngine;

public class ObstacleHawenJumpy : MonoBehaviour {
	
	public bool Burn;

	void Update()
	{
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
		   && !StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.DobrjyMovem.IsDead){

			Burn=true;
			StateManager.instanRef.DobrjyMovem.LosesHawenJump();
			StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();
		}
	}
}
