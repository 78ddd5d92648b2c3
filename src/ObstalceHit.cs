/*
 * Counts as a hit, not a loss: the first contact while enabled sets SwitchMode to 1, calls Hitten,
 * plays the hit sound and vibrates.
 */
using UnityEngine;

public class ObstalceHit : MonoBehaviour {

	public bool trig;
	// Use this for initialization
	void Start () {
	
	}

	void OnEnable()
	{
		// Re-armed on every enable, so each activation can hit the player once.
		trig=true;
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player" && !StateManager.instanRef.Power_bool_Protect && trig && !StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.DobrjyMovem.IsDead){
			trig=false;

			StateManager.instanRef.DobrjyAnim.SetFloat("SwitchMode",1f);
			StateManager.instanRef.DobrjyMovem.Hitten();

			StateManager.instanRef.TheListOfSounds.HitByObstacles.Play();

			Handheld.Vibrate(); 
		}
	}
}
