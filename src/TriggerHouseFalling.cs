/*
 * Each time this object becomes visible, the animator's speed is set from LevelHard, the falling
 * sound plays and the Start animation is triggered.
 */
using UnityEngine;

public class TriggerHouseFalling : MonoBehaviour
{
	public Animator anim;
	// Use this for initialization
	void Start ()
	{

	}

	void OnBecameVisible(){
		// The speeds are 2X = 1, 4X = 1.1, 6X = 1.2 and 8X = 1.3. Any other LevelHard value leaves
		// the current speed unchanged.
		if (StateManager.instanRef.LevelHard == "2X") {
			anim.speed = 1;
		} else if (StateManager.instanRef.LevelHard == "4X") {
			anim.speed = 1.1f;
		} else if (StateManager.instanRef.LevelHard == "6X") {
			anim.speed = 1.2f;
		} else if (StateManager.instanRef.LevelHard == "8X") {
			anim.speed = 1.3f;
		}
		StateManager.instanRef.TheListOfSounds.TheFallingPartsSound.Play ();
		anim.SetTrigger ("Start");
	}
}
