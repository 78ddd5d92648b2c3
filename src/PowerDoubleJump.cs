/*
 * A reusable double-jump pickup. A touch from the player grants the power, updates UI slot 3,
 * plays sound and light feedback, then resets the pickup's position and restarts the spawner. If
 * it scrolls off-screen behind the player, it is recycled the same way without granting anything.
 */
using UnityEngine;

public class PowerDoubleJump : MonoBehaviour 
{
	public GameObject Father;
	Vector3 local;
	public MainParController Thepowers;
	public Animator LightThatIGetAnim;
	public PowersInstantiate1 PowersInstantiator;

	void Start () 
	{
		local = new Vector3 (0,0,0);
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			//Activate The UI
			if(Thepowers.Sons2[3].activeInHierarchy){
				// If the bar is already showing, its level is refreshed in place; otherwise it is
				// just switched on.
				Thepowers.SonsPowerBars[3].levels();
				Thepowers.SonsPowerBars[3].changing();
			}else{
				Thepowers.Sons2[3].SetActive(true);
			}
			Thepowers.SonsAnims[3].SetTrigger("InnerBar");

			//Sending Instantiate Power Variable (PowerDobuleJump)
			StateManager.instanRef.Power_bool_DoubleJump = true;
			// Duration is level×10+5 seconds, for example 35 at level 3.
			StateManager.instanRef.DobrjyPowers.Power_Time_DoubleJump = (StateManager.instanRef.Power_Level_DoubleJump * 10f) + 5f;

			//Play Power Sound FX
			StateManager.instanRef.TheListOfSounds.PowerCollectSound.Play();
			
			//Play Power Animation
			LightThatIGetAnim.SetTrigger ("Start");
			
			//Reset And Start Instantiate
			transform.localPosition = Vector3.zero;
			// Clearing and restarting the spawner reuses this same object instead of creating a
			// new one.
			PowersInstantiator.ClearAndStart();
		}
	}
	
	void OnBecameInvisible()
	{
		// Only pickups left behind the player (a smaller x) are recycled; ones that go off-screen
		// ahead are left alone.
		if(StateManager.instanRef.DobrjyObject.transform.position.x > gameObject.transform.position.x){
			transform.localPosition = Vector3.zero;
			//Reset And Start Instantiate
			PowersInstantiator.ClearAndStart();
		}
	}
}
