/*
 * Catches an airborne player with 3D triggers and pulls it onto this object through the shared
 * StateManager. On a non-water road, entry runs NotWaterCheckTrig, which resets wall and rope
 * states and sets stuck; on water the player only gets an upward force. A half-second Invoke sets
 * stuckAfter so OnTriggerStay can try once more. Update then eases the airborne player toward this
 * object until FinishIt is set.
 */
using UnityEngine;

public class StuckScript : MonoBehaviour
{
	public bool stuck;

	public bool stuckAfter;



	public Vector3 VectorDeffernce;

	/// <summary>
	/// Clearing both flags on disable means a hold doesn't resume when the component is enabled
	/// again.
	/// </summary>
	void OnDisable()
	{
		if (stuck) {
			
			stuck = false;
		}

		if (stuckAfter) {
			stuckAfter = false;

		}
	}

		void Start()
		{

	
		}



	void OnBecameVisible()
	{
		
		// The component is enabled while a camera sees this object and disabled otherwise, which
		// stops Update off screen and fires OnDisable.
		gameObject.GetComponent<StuckScript> ().enabled=true;
	}
	void OnBecameInvisible()
	{
		
		gameObject.GetComponent<StuckScript> ().enabled =false;
	}

		void Update()
		{
			
				if (stuck == true) { 


				if (!StateManager.instanRef.DobrjyMovem.FinishIt) {




						if (StateManager.instanRef.DobrjyMovem.IsGround == false) {

						VectorDeffernce = gameObject.transform.position - StateManager.instanRef.DobrjyObject.transform.position;
						// Closes 11*deltaTime of the gap each frame: a 2 unit gap at 60 fps
						// shrinks by about 0.37, so the pull slows near this object.
						StateManager.instanRef.DobrjyObject.transform.position += new Vector3(VectorDeffernce.x*Time.deltaTime*11,VectorDeffernce.y*Time.deltaTime*11,VectorDeffernce.z*Time.deltaTime*11);

							StateManager.instanRef.DobrjyMovem.IsStuck = true;
					
						}
					}

				}


				if (StateManager.instanRef.DobrjyMovem.FinishIt == true) {
					stuck = false;

				}

		}








		void OnTriggerEnter(Collider other)
		{
		if (other.tag == "Player" && !StateManager.instanRef.DobrjyMovem.FinishIt && !StateManager.instanRef.DobrjyMovem.GoToLeft && !StateManager.instanRef.DobrjyMovem.IsStuckWall) {

			// Passes unless the player is dead while ContinuePlaying is false.
			if ((!StateManager.instanRef.DobrjyMovem.IsDead && !StateManager.instanRef.ContinuePlaying) || StateManager.instanRef.ContinuePlaying) {
					
					// The Invoke is cancelled on the airborne non-water path. On water, or when
					// the player is grounded, it fires and lets OnTriggerStay retry.
					Invoke ("CheckAfterHalfSec", 0.5f);
					if (StateManager.instanRef.DobrjyMovem.IsGround == false) {


						if (StateManager.instanRef.PenetratedRoadType=="Water") {

							WaterCheckTrig ();

						} else if (StateManager.instanRef.PenetratedRoadType!="Water") {

							NotWaterCheckTrig ();
							CancelInvoke ("CheckAfterHalfSec");


					}


				}


				}



		}



		}


	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player" && StateManager.instanRef.PenetratedRoadType!="Water") {

			// Leaving early stops the retry; exits on a water road skip all of this.
			if (IsInvoking ("CheckAfterHalfSec")) {
				CancelInvoke ("CheckAfterHalfSec");


			}


			if (stuckAfter) {
				stuckAfter = false;
			}

			// ResetTheRadius on the movement script runs half a second after leaving.
			StateManager.instanRef.DobrjyMovem.Invoke ("ResetTheRadius", 0.5f);


			if (StateManager.instanRef.DobrjyMovem.maxSpeed == 0) {
				StateManager.instanRef.DobrjyMovem.maxSpeed = 12;
			} 



			if (StateManager.instanRef.DobrjyMovem.FinishIt) {
				stuck = false;
				StateManager.instanRef.StuckInGenenral = false;
			}
			}
		}


	private void CheckAfterHalfSec()
	{
		stuckAfter = true;

	}


	void OnTriggerStay(Collider other)
	{

		if (other.gameObject.tag == "Player") {


			// Each stuckAfter allows one delayed catch and is then cleared.
			if (stuckAfter && !StateManager.instanRef.DobrjyMovem.FinishIt) {

				if (StateManager.instanRef.PenetratedRoadType=="Water") {

					WaterCheckTrig ();

				} else if (StateManager.instanRef.PenetratedRoadType!="Water") {

					NotWaterCheckTrig ();
				}



				stuckAfter = false;
				
			}
			

		}
	}






	private void WaterCheckTrig()
	{

		StateManager.instanRef.DobrjyRigid.AddForce (0, 589, 0);


	}


	private void NotWaterCheckTrig()
	{
		// Ends a wall-walk in progress, clearing its flags and animations and giving back CanPlay.
		if (StateManager.instanRef.DobrjyMovem.IsStuckWallNewStart || StateManager.instanRef.DobrjyMovem.IsStuckWallNew) {
			StateManager.instanRef.DobrjyMovem.IsStuckWallNewStart = false;

			StateManager.instanRef.DobrjyAnim.SetBool ("WallWalk", false);
			StateManager.instanRef.DobrjyMovem.CanPlay = true;

			StateManager.instanRef.DobrjyMovem.IsStuckWallNew = false;

			StateManager.instanRef.DobrjyAnim.SetBool ("WallHanging", false);
		}



		StateManager.instanRef.DobrjyMovem.groundRadius = 0;

		StateManager.instanRef.StuckInGenenral = true;

		stuck = true;

		StateManager.instanRef.DobrjyRigid.velocity = Vector3.zero;

		// A grounded player is snapped onto this object; an airborne one is left for Update to
		// pull in.
		if (StateManager.instanRef.DobrjyMovem.IsGround) {
			StateManager.instanRef.DobrjyObject.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
		}

		StateManager.instanRef.DobrjyAnim.SetBool ("StucRopeHorEnd", false);

		StateManager.instanRef.DobrjyMovem.IsStuck = true;
		StateManager.instanRef.DobrjyAnim.SetFloat ("SwitchMode", 1);

		StateManager.instanRef.DobrjyMovem.FinishItRopeHor = false;
		StateManager.instanRef.DobrjyMovem.FinishIt = false;
		StateManager.instanRef.DobrjyMovem.FinishItRope = false;

		StateManager.instanRef.DobrjyMovem.IsStuckRopeHorizontal = false;

		StateManager.instanRef.DobrjyMovem.GoToLeft = false;
		StateManager.instanRef.DobrjyMovem.GoToRight = false;

		StateManager.instanRef.DobrjyAnim.SetBool ("WalLJump", false);
		StateManager.instanRef.DobrjyAnim.SetBool ("PillowBool", false);

		StateManager.instanRef.DobrjyMovem.theWall = "";
		// Along with the cleared finish, rope and sideways flags, the player moves to layer 23
		// with its collider set as a trigger.
		StateManager.instanRef.DobrjyObject.layer = 23;
		StateManager.instanRef.DobrjyMovem.cCollider.isTrigger = true;
	}



}
