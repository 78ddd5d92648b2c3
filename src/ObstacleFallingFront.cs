/*
 * Handles a frontal collision for a grounded player who is not protected, continuing, dead or
 * already hit. LosesFront runs at once. The next Update starts LoseCounter, plays the obstacle
 * sound and triggers the minus-one animation while at least one heart remains, and the trigger
 * sound follows 0.3 s later.
 */
using UnityEngine;

public class ObstacleFallingFront : MonoBehaviour {
	public bool Fall;
	// Use this for initialization
	void Start () {
	}

	
	// Update is called once per frame
	void Update () {
		if(Fall)
		{
			StateManager.instanRef.StartCoroutine("LoseCounter");
			Fall=false;
			StateManager.instanRef.TheListOfSounds.HitByObstacles.Play();
			if(StateManager.instanRef.Hearts >=1)
			{
				StateManager.instanRef.MinusOne.GetComponent<Animator>().SetTrigger("Start");
			}
		}
	}

	void PlayLoseSong()
	{
		StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();

	}


	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player"  && !StateManager.instanRef.Power_bool_Protect && !StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.DobrjyMovem.IsDead
		   && StateManager.instanRef.DobrjyMovem.IsGround && !StateManager.instanRef.DobrjyMovem.HittenState)
		{
			Fall=true;
			StateManager.instanRef.DobrjyMovem.LosesFront();
			Invoke("PlayLoseSong",0.3f);

		}
	}

}
