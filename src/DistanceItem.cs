/*
 * Handles the pickup that gives back distance. When the player touches it, it plays the light,
 * sound and UI triggers and subtracts 50 from DistanceDone. It then shows TheAfterExtraMission
 * effect at the pickup's position and parks the pickup. Whether it is collected or passed
 * off-screen, it also stops DisableDistanceItem's polling so the parked item is not checked again.
 */
using UnityEngine;

public class DistanceItem : MonoBehaviour
{
	public GameObject father;
	public Animator LightThatIGetAnim;
	public Animator AnimatorUI1;
	public Animator AnimatorUI2;
	public GameObject TheAfterExtraMission;
	public Animator TheAfterExtraMissionAnim;
	public ObstacleSpriteLayer TheAfterExtraMissionLayer;
	public DisableDistanceItem disableDistanceItemss;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			LightThatIGetAnim.SetTrigger ("Start");
			StateManager.instanRef.TheListOfSounds.ExtraMissionAudio.Play ();
			// Collecting subtracts a fixed 50 from DistanceDone each time. For example, 400
			// becomes 350.
			StateManager.instanRef.DistanceDone -= 50;
			AnimatorUI1.SetTrigger ("Start");
			AnimatorUI2.SetTrigger ("Start");
			if (TheAfterExtraMission.activeSelf == false) {
				TheAfterExtraMission.SetActive (true);
			}
			TheAfterExtraMissionAnim.SetTrigger ("Start");
			// The effect is moved to the pickup's world position before the pickup itself is moved
			// to its parent's origin on the next lines.
			TheAfterExtraMission.transform.position = transform.position;
			// The layer is checked after the move, so it is worked out from the new position.
			TheAfterExtraMissionLayer.Check ();
			transform.localPosition = Vector3.zero;
			disableDistanceItemss.CancelTheInvoke ();
		}
	}

	void OnBecameInvisible ()
	{
		// The item is only parked if it went out of view behind the player's x. An item still
		// ahead of the player is left in place.
		if (StateManager.instanRef.DobrjyObject.transform.position.x > gameObject.transform.position.x) {
			transform.localPosition = Vector3.zero;
			disableDistanceItemss.CancelTheInvoke ();
		}
	}
}
