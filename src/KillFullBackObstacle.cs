/*
 * When the player enters the trigger, one of two animator triggers is fired at random and the
 * animation speed rises with StateManager's difficulty string. StartSound and StartSoundFinish
 * play the rolling and hit sounds.
 */
using UnityEngine;

public class KillFullBackObstacle : MonoBehaviour {

	public Animator anim;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player"){
			
			if(Random.value>0.5f){
				anim.SetTrigger("Start1");
			}else{
				anim.SetTrigger("Start2");

			}

			// For example, "6X" gives speed 1.2. A string matching none of the four leaves
			// anim.speed at its previous value.
			if(StateManager.instanRef.LevelHard=="2X"){
				anim.speed=1f;
			}else if(StateManager.instanRef.LevelHard=="4X"){
				anim.speed=1.1f;
			}else if(StateManager.instanRef.LevelHard=="6X"){
				anim.speed=1.2f;
			}else if(StateManager.instanRef.LevelHard=="8X"){
				anim.speed=1.3f;
			}
		}
	}

	void Reset()
	{
		anim.SetTrigger("reset");
	}

	public void StartSound()
	{
		StateManager.instanRef.TheListOfSounds.RollingSound.Play();

	}

	public void StartSoundFinish()
	{
		StateManager.instanRef.TheListOfSounds.EgyptRockHit.Play();

	}

}
