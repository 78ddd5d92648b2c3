/*
 * A 2D rolling-rock trigger whose outcome depends on whether the parent FatherRockHorizontal is
 * grounded. An airborne rock with SwitchMode nonzero causes the LossesRockHorizontal loss. A
 * grounded rock causes that loss to a grounded player and only a hit to an airborne one. There is
 * no one-shot flag, so every qualifying entry reacts.
 */
using UnityEngine;

public class RockObstacleHorizontal : MonoBehaviour {
	
	public bool Fall;
	public GameObject father;
	public GameObject SoundForObstacle;
	
	// Use this for initialization
	void Start () {
		// Finding the hit sound by tag replaces whatever was assigned in the inspector.
		SoundForObstacle=GameObject.FindGameObjectWithTag("HitByObstacle");
		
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
		   && !StateManager.instanRef.ContinuePlaying  && !StateManager.instanRef.DobrjyMovem.IsDead
		   )
		{
			
			// An airborne rock with SwitchMode at 0 matches neither branch, so the player passes.
			if(!father.GetComponent<FatherRockHorizontal>().IsGround  && StateManager.instanRef.DobrjyAnim.GetFloat("SwitchMode")!=0f){
				
				Fall=true;
				StateManager.instanRef.DobrjyMovem.LossesRockHorizontal();
				StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();
				StateManager.instanRef.StartCoroutine ("LoseCounter");
				
			}else if(father.GetComponent<FatherRockHorizontal>().IsGround){
				if(StateManager.instanRef.DobrjyMovem.IsGround){
					Fall=true;
					StateManager.instanRef.DobrjyMovem.LossesRockHorizontal();
					StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();
					StateManager.instanRef.StartCoroutine ("LoseCounter");
				}else{
					StateManager.instanRef.DobrjyMovem.Hitten();
					
					SoundForObstacle.GetComponent<AudioSource>().Play();
					Handheld.Vibrate();  
					
				}
				
				
			}
			
			
			
		}
	}
}
