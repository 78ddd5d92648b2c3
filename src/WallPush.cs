/*
 * Holds the player against a wall using 2D triggers and a Yshifter object. On entry it stops the
 * player, starts the push animation, snaps the player's x to Yshifter and sets IsStuckWall. Each
 * frame while stuck, a player not jumping straight is kept at Yshifter's x. A player jumping
 * straight instead has its y copied onto Yshifter.
 */
using UnityEngine;

public class WallPush : MonoBehaviour
{

	private GameObject Dobargy;

	public bool pushWall;

	private float TheX;
	private float TheY;

	public float Smooth;

	public bool StartSwing;

	public float MaxXSpeed;

	public float JumpSeep;

	public GameObject Yshifter;

	public bool inside;






	void Start()
	{
		Dobargy = GameObject.FindGameObjectWithTag ("Player");

		Dobargy.GetComponent<MovementController> ().FinishPushWall = false;

	}





	void Update()
	{


		if (Dobargy.GetComponent<MovementController> ().JumpStraight == false && Dobargy.GetComponent<MovementController> ().IsStuckWall == true) {


			// Only x is forced, so the player can still move vertically along the wall.
			Dobargy.transform.position = new Vector3 (Yshifter.transform.position.x, Dobargy.transform.position.y, Dobargy.transform.position.z);
		
		}

		if (Dobargy.GetComponent<MovementController> ().JumpStraight == true && Dobargy.GetComponent<MovementController> ().IsStuckWall == true) {


			Yshifter.transform.position  = new Vector3 (Yshifter.transform.position.x, Dobargy.transform.position.y, Yshifter.transform.position.z);


		}



	}



	void OnTriggerEnter2D(Collider2D other)
	{


		if (other.gameObject.tag == "Player") {


			Dobargy.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;

			Dobargy.GetComponent<MovementController> ().anim.SetBool ("PushTheWall", true);

		
			Dobargy.transform.position = new Vector3 (Yshifter.transform.position.x, Dobargy.transform.position.y, Dobargy.transform.position.z);



			Dobargy.GetComponent<MovementController> ().IsStuckWall = true;

		
		}
	}





}
