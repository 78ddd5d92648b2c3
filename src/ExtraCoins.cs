/*
 * Handles one coin of the second extra mission. Touching it adds to CoinsForMission2 and hides its
 * sprites. When the count reaches the amount from intCoinsAmountExtraMission, the win check on
 * DobrjyMovem runs. Passing it off-screen behind the player parks it, stops
 * DisableExtraCoinsItem's polling and deactivates it. Becoming visible turns its animator back on.
 */
using UnityEngine;

public class ExtraCoins : MonoBehaviour
{
	public GameObject father;
	public Animator LightThatIGetAnim;
	public  Animator AnimatorUI1;
	public Animator AnimatorUI2;
	public DisableExtraCoinsItem disableExtraCoinsItemss;
	public Animator TheCoinsAnim;
	public SpriteRenderer TheCoinsSprite;
	public SpriteRenderer TheShadeSprite;
	// Use this for initialization
	void Start ()
	{

	}

	void OnBecameVisible ()
	{
		// The animator is re-enabled whenever the coin comes into view, which covers the case
		// where it was left disabled.
		if (TheCoinsAnim.enabled == false) {
			TheCoinsAnim.enabled = true;
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			LightThatIGetAnim.SetTrigger ("Start");
			StateManager.instanRef.TheListOfSounds.ExtraMissionAudio.Play ();
			StateManager.instanRef.CoinsForMission2++;
			// The check uses >=, so every coin after the target also calls CheckForWiningMission2.
			// With a target of 10, the 10th, 11th and later coins each call it.
			if (StateManager.instanRef.CoinsForMission2 >= StateManager.instanRef.intCoinsAmountExtraMission ()) {
				StateManager.instanRef.DobrjyMovem.CheckForWiningMission2 ();
			}
			// Only the renderers are hidden here. The object stays where it is and stays active
			// until it goes out of view.
			TheShadeSprite.enabled = false;
			TheCoinsSprite.enabled = false;
			AnimatorUI1.SetTrigger ("Start");
			AnimatorUI2.SetTrigger ("Start");
			// The counter is refreshed after CoinsForMission2 has been incremented, so it reads
			// the new value.
			StateManager.instanRef.PeopleCoinsCounterInPlay.Check ();
			TheCoinsAnim.SetTrigger ("Start");
		}
	}

	void OnBecameInvisible ()
	{
		if (StateManager.instanRef.DobrjyObject.transform.position.x > gameObject.transform.position.x) {
			transform.localPosition = Vector3.zero;
			disableExtraCoinsItemss.CancelTheInvoke ();
			gameObject.SetActive (false);
		}
	}
}
