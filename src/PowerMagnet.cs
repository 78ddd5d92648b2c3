using UnityEngine;

public class PowerMagnet : MonoBehaviour 
{
	public GameObject Father;
	public MainParController Thepowers;
	public Animator LightThatIGetAnim;
	public PowersInstantiate1 PowersInstantiator;

	void Start () 
	{
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			//Activate The UI
			if(Thepowers.Sons2[2].activeInHierarchy){
				Thepowers.SonsPowerBars[2].levels();
				Thepowers.SonsPowerBars[2].changing();
			}else{
				Thepowers.Sons2[2].SetActive(true);
			}
			Thepowers.SonsAnims[2].SetTrigger("InnerBar");
			
			//Play Power Sound FX
			StateManager.instanRef.TheListOfSounds.PowerCollectSound.Play();
			
			//Sending Instantiate Power Variable (PowerMagnet)
			StateManager.instanRef.Power_bool_Magnet = true;
			StateManager.instanRef.DobrjyPowers.Power_Time_Magnet = (StateManager.instanRef.Power_Level_Magnet * 10f) + 5f;
			// The Magnet flag on the rider's animator is set here; this file never clears it.
			StateManager.instanRef.DobrjyAnim.SetBool ("Magnet", true);

			//Play The Power Animation
			LightThatIGetAnim.SetTrigger ("Start");
			
			//Reset The Power Variable (To Run Again)
			transform.localPosition = Vector3.zero;
			
			//Reset And Start Instantiate
			PowersInstantiator.ClearAndStart();
		}
	}
	
	/// <summary>
	/// Same recycling rule as the other pickups, but here the spawner restarts before the position
	/// reset.
	/// </summary>
	void OnBecameInvisible()
	{
		if(StateManager.instanRef.DobrjyObject.transform.position.x > gameObject.transform.position.x){
			//Reset And Start Instantiate
			PowersInstantiator.ClearAndStart();

			transform.localPosition = Vector3.zero;
		}
	}
}
