/*
 * Works like ObstalceHit but only fires while SwitchMode is nonzero. It then forces SwitchMode to
 * 1, calls Hitten, plays the sound and vibrates, once per enable.
 */
using UnityEngine;

public class ObstalceHitDown : MonoBehaviour {
	public bool trig;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnEnable()
	{
		trig=true;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player" && !StateManager.instanRef.Power_bool_Protect && trig
		   && StateManager.instanRef.DobrjyAnim.GetFloat("SwitchMode")!=0f && !StateManager.instanRef.DobrjyMovem.IsDead && !StateManager.instanRef.ContinuePlaying){
			trig=false;
			StateManager.instanRef.DobrjyAnim.SetFloat("SwitchMode",1f);
			StateManager.instanRef.DobrjyMovem.Hitten();

			StateManager.instanRef.TheListOfSounds.HitByObstacles.Play();
			Handheld.Vibrate(); 
		}
	}
}
