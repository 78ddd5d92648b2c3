/*
 * A 2D rock trigger. A grounded player gets the LossesRock loss with its trigger sound and
 * coroutine, while an airborne player only takes a hit with sound and vibration. trig limits the
 * reaction to one contact per enable.
 */
using UnityEngine;

public class RockObstacle : MonoBehaviour {

	public bool Fall;
	public GameObject SoundForObstacle;
	public bool trig;

	// Use this for initialization
	void Start () {
		SoundForObstacle=GameObject.FindGameObjectWithTag("HitByObstacle");
		
	}

	void OnEnable()
	{
		trig=true;
	}
	
	// Update is called once per frame
	void Update () {

		if(Fall)
		{
			StateManager.instanRef.StartCoroutine("LoseCounter");
			Fall=false;
			if(StateManager.instanRef.Hearts >=1)
			{
				StateManager.instanRef.MinusOne.GetComponent<Animator>().SetTrigger("Start");
			}
		}
	
	}

	void OnTriggerEnter2D(Collider2D other)

	{
		if(other.gameObject.tag=="Player"  && !StateManager.instanRef.Power_bool_Protect 
		   && !StateManager.instanRef.ContinuePlaying && trig 
		   && !StateManager.instanRef.DobrjyMovem.IsDead

		   )
		{
		
			if(StateManager.instanRef.DobrjyMovem.IsGround){
				Fall=true;
				StateManager.instanRef.DobrjyMovem.LossesRock();
				StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();
				// LoseCounter is started here and again by Update on the next frame through Fall.
				StateManager.instanRef.StartCoroutine ("LoseCounter");
			}else{
				StateManager.instanRef.DobrjyMovem.Hitten();
				SoundForObstacle.GetComponent<AudioSource>().Play();
				Handheld.Vibrate();  

			}
			// Cleared in both branches, so after any reaction the rock ignores the player until it
			// is re-enabled.
			trig=false;
		}
	}
}
