/*
 * Holds the player on a wall while the player is in this 2D trigger. On entry it zeroes the
 * player's velocity and moves it part of the way toward this object. Each frame while stuck, it
 * keeps IsStuck set as long as the player is airborne. The hold ends when the player's FinishIt
 * flag is set or when the player leaves the trigger.
 */
using UnityEngine;

public class StuckOnTheWall : MonoBehaviour
{
	private GameObject Dobargy;
	public Transform stuckPos;
	public bool stuck;

	private float TheX;
	private float TheY;

	public float Smooth;
	public static StuckScript stuckScript;
	public GameObject theParent;

	void Start () {

		Dobargy = GameObject.FindGameObjectWithTag ("Player");

	}


	void Update()
	{


		if (stuck == true) { 

			if (Dobargy.GetComponent<MovementController> ().FinishIt == false) {
				if (Dobargy.GetComponent<MovementController> ().IsGround == false) {
					


					Dobargy.GetComponent<MovementController>().IsStuck = true;

				}
			}


		}

		if (Dobargy.GetComponent<MovementController> ().FinishIt == true) {
			stuck = false;

		}

	}


	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player") {

			stuck =true;
			Dobargy.GetComponent<Rigidbody2D>().velocity=Vector3.zero;

		
			Dobargy.GetComponent<MovementController>().IsStuck = true;

			Dobargy.GetComponent<MovementController> ().FinishIt = false;


			// This is a single Lerp step of Time.deltaTime*Smooth, applied once on entry, so the
			// player covers only that fraction of the gap to this object.
			TheX = Mathf.Lerp (Dobargy.transform.position.x, gameObject.transform.position.x, Time.deltaTime*Smooth);
			TheY = Mathf.Lerp (Dobargy.transform.position.y, gameObject.transform.position.y, Time.deltaTime*Smooth);

			Dobargy.transform.position = new Vector3 (TheX,TheY, gameObject.transform.position.z);


		}

	}


	void OnTriggerExit2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player") {
			stuck = false;
			Dobargy.GetComponent<MovementController> ().FinishIt = false;
		}
	}





}
