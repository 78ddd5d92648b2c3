using UnityEngine;

public class PowerHeighJump : MonoBehaviour 
{
	public MainParController Thepowers;
	public GameObject Father;
	Vector3 local;
	public LevelProperities TheProperities;
	public Animator LightThatIGetAnim;
	public PowersInstantiate1 PowersInstantiator;
	
	void Start () 
	{
		local = new Vector3 (0,0,0);
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			//Activate The UI
			if(Thepowers.Sons2[1].activeInHierarchy){
				Thepowers.SonsPowerBars[1].levels();
				Thepowers.SonsPowerBars[1].changing();
			}else{
				Thepowers.Sons2[1].SetActive(true);
			}
			Thepowers.SonsAnims[1].SetTrigger("InnerBar");
			
			//Sending Instantiate Power Variable (HighJump)
			StateManager.instanRef.Power_bool_HighJump = true;
			// Level 0 still gives 5 seconds.
			StateManager.instanRef.DobrjyPowers.Power_Time_HeighJump = (StateManager.instanRef.Power_Level_HighJump * 10f) + 5f;

			//Play The Power Collect FX
			StateManager.instanRef.TheListOfSounds.PowerCollectSound.Play();
			
			//Play The Power Animation
			LightThatIGetAnim.SetTrigger("Start");

			//Do Variable Transition
			StateManager.instanRef.BootsXSpeedForUI = 2;
			TheProperities.CheckForX ();

			//Resit the Variable (To Run Again)
			transform.localPosition = Vector3.zero;

			//Reset And Start Instantiate
			PowersInstantiator.ClearAndStart();
		}
	}
	
	void OnBecameInvisible()
	{
		if(StateManager.instanRef.DobrjyObject.transform.position.x > gameObject.transform.position.x){
			transform.localPosition = Vector3.zero;
			//Reset And Start Instantiate
			PowersInstantiator.ClearAndStart();
		}
	}
}
