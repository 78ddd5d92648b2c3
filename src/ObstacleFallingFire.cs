/*
 * Burns a grounded player who is not protected, continuing, dead or already in the hit state. The
 * player is snapped to DubarjiPos and LossesFire runs at once. Update then starts the loss
 * coroutine, plays the obstacle hit sound and shows the minus-one animation while hearts remain,
 * and the trigger sound follows 0.3 s later.
 */
using UnityEngine;

public class ObstacleFallingFire : MonoBehaviour {
	
	public bool Fall;
	private GameObject SoundForObstacle;
	public GameObject DubarjiPos;

	// Use this for initialization
	void Start () {
		// The hit sound is located by tag once at Start, so an object with that tag must exist by
		// then.
		SoundForObstacle=GameObject.FindGameObjectWithTag("HitByObstacle");
	}
	
	// Update is called once per frame
	void Update () {
		if(Fall)
		{
			StateManager.instanRef.StartCoroutine("LoseCounter");
			Fall=false;
			SoundForObstacle.GetComponent<AudioSource>().Play();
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
		if(other.gameObject.tag=="Player"  && !StateManager.instanRef.Power_bool_Protect && !StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.DobrjyMovem.HittenState
		   && !StateManager.instanRef.DobrjyMovem.IsDead && StateManager.instanRef.DobrjyMovem.IsGround)
		{
			Fall=true;
			StateManager.instanRef.DobrjyMovem.LossesFire();
			// Snapping to DubarjiPos places the player in position for the fire loss.
			StateManager.instanRef.DobrjyObject.transform.position=DubarjiPos.transform.position;
			Invoke("PlayLoseSong",0.3f);


		}
	}
}
