/*
 * On contact with an unprotected, living player, the mummy plays its kill animation, tells
 * MummyManager it is killing and starts the LosesMummy reaction. The next Update runs the loss
 * coroutine and moves the player to TheDubarjipos.
 */
using UnityEngine;

public class ObstacleMummy : MonoBehaviour {

	public bool Burn;
	public Animator anim;
	public GameObject TheDubarjipos;
	public MummyManager TheManager;
	
	void Update()
	{
		if(Burn){
			StateManager.instanRef.StartCoroutine ("LoseCounter");
			Burn=false;
			if(StateManager.instanRef.Hearts>=1){
				StateManager.instanRef.MinusOne.GetComponent<Animator>().SetTrigger("Start");
			}
			StateManager.instanRef.DobrjyObject.transform.position=TheDubarjipos.transform.position;
		}
		// Clears the kill animation once a continue begins, so the mummy does not keep its kill
		// pose after revival.
		if(StateManager.instanRef.ContinuePlaying && anim.GetBool("Kill")==true){
			anim.SetBool("Kill",false);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player" && !StateManager.instanRef.Power_bool_Protect
		   && !StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.DobrjyMovem.IsDead){
			
			anim.SetBool("Kill",true);
			TheManager.Killing=true;
			Burn=true;
			StateManager.instanRef.DobrjyMovem.LosesMummy();
			StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();
		}
	}

}
