/*
 * Carries the player along a horizontal rope with 2D triggers. Entry can come through the Player,
 * Angels or Angels2 tag, and only counts when the player is not already on a rope. It makes the
 * player kinematic, sets its rope flags and hanging animation, and starts stuckRop. While stuckRop
 * holds and the player is airborne, Update pins the player to this object and moves the object
 * toward theEndPoint. An EndStation trigger releases the player and sets FinishItRope, which
 * Update reads to stop.
 */
using UnityEngine;

public class StuckRopHorizontal : MonoBehaviour
{


	private  GameObject Dobargy;

	public bool stuckRop;

	private float TheX;
	private float TheY;

	public float Smooth;

	public bool StartSwing;

	public GameObject theFather;

	public Animator anim;

	public GameObject theParrent;


	public Vector3 VectorDeffernce;

	public Vector3 VectorDeffernce2;

	public GameObject theEndPoint;

    void Start()
    { 
		Dobargy = GameObject.FindGameObjectWithTag ("Player");
		// FinishItRope starts cleared; while it is true it blocks rope entry and the ride in
		// Update.
		Dobargy.GetComponent<MovementController> ().FinishItRope = false;

		// Overwrites any Animator set on anim in the scene with the one on the first object found
		// tagged ParentRopHorizontal.
		anim = GameObject.FindGameObjectWithTag ("ParentRopHorizontal").GetComponent<Animator> ();
	

    }


	 
    void Update()
    {
			if (stuckRop) { 


				if(Dobargy.GetComponent<MovementController> ().FinishItRope == false) {
					if (Dobargy.GetComponent<MovementController> ().IsGround == false) {

						anim.SetBool ("StartSwing", true);


						// The player is placed on this object before the object moves, so the
						// player trails by one frame's step.
						Dobargy.transform.position = gameObject.transform.position;

						Dobargy.GetComponent<MovementController> ().IsStuckRope = true;

						VectorDeffernce2 = theEndPoint.transform.position - gameObject.transform.position;


						// Moves 2.2*deltaTime of the remaining gap per frame: with 10 units to go
						// at 60 fps it covers about 0.37, and it slows as it nears theEndPoint.
						gameObject.transform.position += VectorDeffernce2 * Time.deltaTime * 2.2f;

				
						}
					}

				}


		// FinishItRope, set at an EndStation, stops the ride until another entry.
		if (Dobargy.GetComponent<MovementController> ().FinishItRope == true) {
			stuckRop = false;
		}


	}
		

	void OnTriggerEnter2D(Collider2D other)
	{
		

		// The guard stops re-entry while hanging or just after finishing; the EndStation check
		// below runs regardless.
		if (Dobargy.GetComponent<MovementController> ().IsStuckRope == false && Dobargy.GetComponent<MovementController> ().FinishItRope == false) {
			 
			// The three tag branches run the same setup. The player becomes kinematic so physics
			// doesn't move it, sideways movement and theWall are cleared, and the pillow animation
			// is swapped for horizontal hanging.
			if (other.gameObject.tag == "Angels2") {


				stuckRop = true;
				Dobargy.GetComponent<Rigidbody2D>().isKinematic=true;
				StateManager.instanRef.StuckInGenenral = true;

				Dobargy.GetComponent<MovementController>().IsStuckRope = true;
				Dobargy.GetComponent<MovementController>().IsStuckRopeHorizontal = true;
				Dobargy.GetComponent<MovementController>().FinishItRope = false;

				Dobargy.GetComponent<MovementController>().anim.SetBool ("HangingHorRope",true);
				Dobargy.GetComponent<MovementController> ().anim.SetBool ("PillowBool", false);
				Dobargy.GetComponent<MovementController> ().GoToLeft = false;
				Dobargy.GetComponent<MovementController> ().GoToRight = false;

				Dobargy.GetComponent<MovementController> ().theWall = "";


				// Only a maxSpeed of exactly 0 is reset, to 12; other values are kept.
				if (Dobargy.GetComponent<MovementController> ().maxSpeed == 0) {
					Dobargy.GetComponent<MovementController> ().maxSpeed = 12;
					} 

					}
			if (other.gameObject.tag == "Angels") {


				stuckRop = true;
				Dobargy.GetComponent<Rigidbody2D>().isKinematic=true;
				StateManager.instanRef.StuckInGenenral = true;

				Dobargy.GetComponent<MovementController>().IsStuckRope = true;
				Dobargy.GetComponent<MovementController>().IsStuckRopeHorizontal = true;
				Dobargy.GetComponent<MovementController>().FinishItRope = false;

				Dobargy.GetComponent<MovementController>().anim.SetBool ("HangingHorRope",true);

				Dobargy.GetComponent<MovementController> ().anim.SetBool ("PillowBool", false);
				Dobargy.GetComponent<MovementController> ().GoToLeft = false;
				Dobargy.GetComponent<MovementController> ().GoToRight = false;
				Dobargy.GetComponent<MovementController> ().theWall = "";
				if (Dobargy.GetComponent<MovementController> ().maxSpeed == 0) {
					Dobargy.GetComponent<MovementController> ().maxSpeed = 12;
					} 

					}


			if (other.gameObject.tag == "Player") {

			

				stuckRop = true;
				Dobargy.GetComponent<Rigidbody2D>().isKinematic=true;
				StateManager.instanRef.StuckInGenenral = true;

				Dobargy.GetComponent<MovementController>().IsStuckRope = true;
				Dobargy.GetComponent<MovementController>().IsStuckRopeHorizontal = true;
				Dobargy.GetComponent<MovementController>().FinishItRope = false;

				Dobargy.GetComponent<MovementController>().anim.SetBool ("HangingHorRope",true);
				Dobargy.GetComponent<MovementController>().anim.SetBool ("PillowBool", false);
				Dobargy.GetComponent<MovementController> ().GoToLeft = false;
				Dobargy.GetComponent<MovementController> ().GoToRight = false;
				Dobargy.GetComponent<MovementController> ().theWall = "";

				if (Dobargy.GetComponent<MovementController> ().maxSpeed == 0) {
					Dobargy.GetComponent<MovementController> ().maxSpeed = 12;
				} 


				
			}
		}

		// EndStation undoes the setup. FinishItRope stays true and blocks new rope entries until
		// an exit below or Start clears it.
		if (other.gameObject.tag == "EndStation") {
			stuckRop = false;
			Dobargy.GetComponent<Rigidbody2D> ().isKinematic = false;
			StartSwing = false;

			Dobargy.GetComponent<MovementController> ().IsStuckRope = false;
			Dobargy.GetComponent<MovementController> ().IsStuckRopeHorizontal = false;
			Dobargy.GetComponent<MovementController> ().FinishItRope = true;
			Dobargy.GetComponent<MovementController> ().anim.SetBool ("HangingHorRope", false);
		}

	}


	void OnTriggerExit2D(Collider2D other)
	{
		// Leaving any of the three tags clears FinishItRope and the shared StuckInGenenral flag,
		// which opens rope entry again.
		if (other.gameObject.tag == "Angels2") {
			
			Dobargy.GetComponent<MovementController> ().FinishItRope = false;
	
			StateManager.instanRef.StuckInGenenral = false;
		}
	
		if (other.gameObject.tag == "Angels") {
	
			Dobargy.GetComponent<MovementController> ().FinishItRope = false;
		
			StateManager.instanRef.StuckInGenenral = false;
		}



		if (other.gameObject.tag == "Player") {
		
			Dobargy.GetComponent<MovementController> ().FinishItRope = false;
	
			StateManager.instanRef.StuckInGenenral = false;
		}


	}







}
