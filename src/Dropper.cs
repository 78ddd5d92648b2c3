/*
 * Turns off the player's slow falling while the player is inside this 2D trigger and turns it back
 * on when the player leaves. In both cases the player's Rigidbody2D stays non-kinematic.
 */
using UnityEngine;

public class Dropper : MonoBehaviour
{
	public GameObject Dobargy;
	public GameObject Shifter;

	void Start ()
	{
		// Start replaces any Dobargy set in the Inspector with the first object tagged Player.
		Dobargy = GameObject.FindGameObjectWithTag ("Player");
	}
	
	void Update ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.tag == "Player") {
			Dobargy.GetComponent<MovementController> ().fallingSlowly = false;
			// Both trigger callbacks set isKinematic to false. Only the fallingSlowly flag differs
			// between entry and exit.
			Dobargy.GetComponent<Rigidbody2D> ().isKinematic = false;
		}
	}

	void OnTriggerExit2D (Collider2D other)
	{
		if (other.gameObject.tag == "Player") {
			Dobargy.GetComponent<MovementController> ().fallingSlowly = true;
			Dobargy.GetComponent<Rigidbody2D> ().isKinematic = false;
		}
	}
}
