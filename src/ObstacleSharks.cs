/*
 * Catches a grounded, unprotected, living player. The player is moved to TheDubarjipos and given
 * the LosesHawenJump reaction and sound. The next Update tells Sharkmanager to start killing and
 * runs the loss coroutine and heart animation.
 */
using UnityEngine;

public class ObstacleSharks : MonoBehaviour {

	public bool Burn;
	public Sharkmanager SharkManager;
	public GameObject TheDubarjipos;
	
	// Update is called once per frame
	void Update () {
		if(Burn)
		{	SharkManager.killing=true;
			StateManager.instanRef.StartCoroutine ("LoseCounter");
			Burn=false;
			if(StateManager.instanRef.Hearts >=1)
			{
				StateManager.instanRef.MinusOne.GetComponent<Animator>().SetTrigger("Start");
			}
		}
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player"  && !StateManager.instanRef.Power_bool_Protect 
		   && !StateManager.instanRef.ContinuePlaying
		   && StateManager.instanRef.DobrjyMovem.IsGround  && !StateManager.instanRef.DobrjyMovem.IsDead)
		{
			Burn=true;
			StateManager.instanRef.DobrjyMovem.LosesHawenJump();
			StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();
			StateManager.instanRef.DobrjyObject.transform.position=TheDubarjipos.transform.position;
		}
	}
}
