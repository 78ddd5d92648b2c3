/*
 * Reacts to the player running into this obstacle. A player who is not hittable and whose
 * SwitchMode is nonzero takes a backward loss: its coroutine and heart animation run in the next
 * Update, and the trigger sound follows 0.3 s later. A hittable player only takes a hit, a sound
 * and a vibration.
 */
using UnityEngine;

public class ObstacleFallingBack : MonoBehaviour {
	private GameObject SoundForObstacle;

	public bool Fall;
	// Use this for initialization
	void Start () {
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

	void PlayLoseSong(){
		StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();

	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player"  && !StateManager.instanRef.Power_bool_Protect  && !StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.DobrjyMovem.IsDead)
		{

			// With SwitchMode at 0 and the player not hittable, neither branch runs and the player
			// passes unharmed.
			if(StateManager.instanRef.DobrjyAnim.GetFloat("SwitchMode")!= 0f && !StateManager.instanRef.DobrjyMovem.Hitable){
				Fall=true;
				StateManager.instanRef.DobrjyMovem.LosesBack();
				Invoke("PlayLoseSong",0.3f);
			}else if(StateManager.instanRef.DobrjyMovem.Hitable){
				StateManager.instanRef.DobrjyMovem.Hitten();
				SoundForObstacle.GetComponent<AudioSource>().Play();
				Handheld.Vibrate();
				// Clearing Hitable means a second contact here, with SwitchMode nonzero, ends in
				// the loss branch.
				StateManager.instanRef.DobrjyMovem.Hitable=false;
			}
		}
	}
}
