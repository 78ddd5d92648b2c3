/*
 * Handles a heart pickup. Touching it adds one to Hearts, plays the sound and UI triggers and sets
 * PlaySceneHeart. It then refreshes HeartCounter and restarts HeartsInstantiator. Passing it
 * off-screen behind the player also parks it and restarts the instantiator, so a heart is handed
 * back either way.
 */
using UnityEngine;

public class Heart : MonoBehaviour
{
	public GameObject father;
	public GameObject HeartInstantiaor;
	public PlayHowManyHeart HeartCounter;
	public Animator LightThatIGetAnim;
	public Animator TheUiAnim1;
	public Animator TheUiAnim2;
	public HeartsInstantiate1 HeartsInstantiator;

	void Start ()
	{

	}

	void Update ()
	{

	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			LightThatIGetAnim.SetTrigger ("Start");
			// Hearts is incremented before HeartCounter.Check, so the counter shows the new total.
			StateManager.instanRef.Hearts++;
			StateManager.instanRef.TheListOfSounds.HeartSound.Play ();
			transform.localPosition = Vector3.zero;
			TheUiAnim1.SetTrigger ("Start");
			TheUiAnim2.SetTrigger ("StartGain");
			StateManager.instanRef.PlaySceneHeart = true;
			HeartCounter.Check ();
			// ClearAndStart is called on both the collect path and the missed path, so the
			// instantiator is restarted either way.
			HeartsInstantiator.ClearAndStart ();
		}
	}

	void OnBecameInvisible ()
	{
		if (StateManager.instanRef.DobrjyObject.transform.position.x > gameObject.transform.position.x) {
			transform.localPosition = Vector3.zero;
			HeartsInstantiator.ClearAndStart ();
		}
	}
}
