/*
 * While the Player is inside this trigger, its Rigidbody2D is kinematic and it falls slowly. On
 * any frame where its state is Jump while held, physics is restored and it jumps off the right
 * wall; exiting the trigger also restores physics.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class TheFather : MonoBehaviour {
	public GameObject Dobargy;
	public GameObject Shifter;
	public bool InStucky;
	// Use this for initialization
	void Start () {
		Dobargy = GameObject.FindGameObjectWithTag("Player");
	}
  
	// Update is called once per frame
	void Update () {
		// State is a string checked every frame, so JumpFromTheRightWall runs on each frame that
		// the state stays Jump inside the trigger.
		if(Dobargy.GetComponent<MovementController>().state == "Jump" && InStucky){
			Dobargy.GetComponent<MovementController>().fallingSlowly = false;
			Dobargy.GetComponent<Rigidbody2D>().isKinematic = false;
			Dobargy.GetComponent<MovementController>().JumpFromTheRightWall();
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag == "Player"){
			Dobargy.GetComponent<Rigidbody2D>().isKinematic = true;
			InStucky = true;
			Dobargy.GetComponent<MovementController>().fallingSlowly = true;
		}
	}
	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject.tag == "Player"){
			Dobargy.GetComponent<MovementController>().fallingSlowly = false;
			Dobargy.GetComponent<Rigidbody2D>().isKinematic = false;
			InStucky = false;
		}
	}
}
