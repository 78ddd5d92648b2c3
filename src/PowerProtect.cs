/*
 * A reusable shield pickup. On player contact it shows or refreshes UI slot 0 and sets the protect
 * duration and flag. It plays sound and light feedback, restarts the spawner and snaps back to its
 * local origin. It is recycled the same way when it leaves the screen behind the player.
 */
using UnityEngine;

public class PowerProtect : MonoBehaviour 
{
	bool enablePos = false;
	public GameObject Father;
	Vector3 local;
	public MainParController Thepowers;
	public Animator LightThatIGetAnim;
	public PowersInstantiate1 PowersInstantiator;
	void Start () 
	{
		local = new Vector3 (0, 0, 0);
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			//Activate The UI
			if(Thepowers.Sons2[0].activeInHierarchy){
				// When the bar is already active, it is re-levelled and updated instead of being
				// reactivated.
				Thepowers.SonsPowerBars[0].levels();
				Thepowers.SonsPowerBars[0].changing();
			}else{
				Thepowers.Sons2[0].SetActive(true);
			}
			Thepowers.SonsAnims[0].SetTrigger("InnerBar");

			//Sending Instantiate Power Variable (PowerProtect)
			StateManager.instanRef.DobrjyPowers.Power_Time_Protect = (StateManager.instanRef.Power_Level_Protect * 10f) + 5f;
			
			//Play The Power Collect FX
			StateManager.instanRef.TheListOfSounds.PowerCollectSound.Play();
			
			//Sending UI Instantiate Variable (PowerProtect)
			StateManager.instanRef.Power_bool_Protect = true;
			
			//Reset And Start Instantiate
			enablePos = true;
			// The light animation and the spawner restart both happen before the position reset,
			// so the spawner runs while the pickup is still at its old spot.
			LightThatIGetAnim.SetTrigger("Start");
			PowersInstantiator.ClearAndStart();

			// Zeroing the local position puts the pickup back at its parent's origin, ready to be
			// reused.
			transform.localPosition = Vector3.zero;
		}
	}
	
	void OnBecameInvisible()
	{
		// The check on the player's x limits recycling to pickups that have already been passed.
		if(StateManager.instanRef.DobrjyObject.transform.position.x > gameObject.transform.position.x){
			transform.localPosition = Vector3.zero;

			//Reset And Start Instantiate
			PowersInstantiator.ClearAndStart();
		}
	}
}
