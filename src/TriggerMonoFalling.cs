/*
 * Each time this object becomes visible, the falling sound plays, the animator speed is set from
 * LevelHard and the Start animation is triggered. When it goes out of view behind the player, the
 * Disable animation is triggered and Sscript's animationPlayed is cleared so the fall can play
 * again.
 */
using UnityEngine;

public class TriggerMonoFalling : MonoBehaviour
{
	public Animator anim;
	public MonoObstacleFallingDown Sscript;
	// Use this for initialization
	void Start ()
	{

	}

	void OnBecameVisible(){
		StateManager.instanRef.TheListOfSounds.TheFallingPartsSound.Play ();
		// These speeds run 0.15 higher than TriggerHouseFalling's speeds. For example, 6X gives
		// 1.35. Unknown values keep the previous speed.
		if (StateManager.instanRef.LevelHard == "2X") {
			anim.speed = 1.15f;
		} else if (StateManager.instanRef.LevelHard == "4X") {
			anim.speed = 1.25f;
		} else if (StateManager.instanRef.LevelHard == "6X") {
			anim.speed = 1.35f;
		} else if (StateManager.instanRef.LevelHard == "8X") {
			anim.speed = 1.45f;
		}
		anim.SetTrigger ("Start");
	}
	
	void OnBecameInvisible ()
	{
		// The reset only happens once the player has passed this object's x. Leaving view ahead of
		// the player does nothing.
		if (StateManager.instanRef.DobrjyObject.transform.position.x > gameObject.transform.position.x) {
			anim.SetTrigger ("Disable");
			Sscript.animationPlayed = false;
		}
	}
}
