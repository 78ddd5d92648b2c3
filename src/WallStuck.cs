/*
 * Holds the player on a side wall through 3D triggers and the shared StateManager. Entry snaps the
 * player to Yshifter's x, keeps only its vertical velocity and may raise drag. Each frame while
 * held, an airborne player hangs on the wall named by TheWall and a grounded one pushes it. With
 * no sideways movement, the player is also pinned to Yshifter's x and its speeds are zeroed. Exit
 * restores drag and clears the wall states.
 */
using UnityEngine;

public class WallStuck : MonoBehaviour
{
	
	public bool stuckDown;
	public GameObject Yshifter;
	public string TheWall;

	public bool stuckOnTheRightInGeneral;


	/// <summary>
	/// Clearing the flags on disable keeps a hold from resuming when the component is enabled
	/// again.
	/// </summary>
	void OnDisable()
	{
		if (stuckDown) {
			stuckDown = false;
		}

		if (stuckOnTheRightInGeneral) {
			stuckOnTheRightInGeneral = false;
		}

	}



	void Update()
	{
		




		if (stuckOnTheRightInGeneral) {
			


			if (!StateManager.instanRef.DobrjyMovem.IsGround) {
					
				// IsStuckWall follows sideways input: it is set while no direction is active and
				// cleared while one is.
				if( !StateManager.instanRef.DobrjyMovem.GoToLeft && !StateManager.instanRef.DobrjyMovem.GoToRight){
				StateManager.instanRef.DobrjyMovem.IsStuckWall = true;

			}else if(StateManager.instanRef.DobrjyMovem.GoToLeft || StateManager.instanRef.DobrjyMovem.GoToRight) {
				StateManager.instanRef.DobrjyMovem.IsStuckWall = false;
			}


					StateManager.instanRef.DobrjyAnim.SetBool ("PushTheWall",false);
					stuckDown = false;
					StateManager.instanRef.DobrjyMovem.IsStuckWallDown = false;


					// TheWall must be exactly Left or Right; any other value sets no hanging
					// animation and no theWall.
					if (TheWall == "Left") {

						StateManager.instanRef.DobrjyAnim.SetBool ("LeftWallHanging", true);							
					StateManager.instanRef.DobrjyMovem.theWall = "Left";
					} else if (TheWall == "Right") {


						StateManager.instanRef.DobrjyAnim.SetBool ("RightWallHanging", true);				
					StateManager.instanRef.DobrjyMovem.theWall = "Right";					}


					} else {
					// On the ground the player switches to the push state with zero drag and both
					// hanging animations off.
					stuckDown = true;
					StateManager.instanRef.DobrjyMovem.IsStuckWallDown = true;

					StateManager.instanRef.DobrjyAnim.SetBool ("PushTheWall",true);
				StateManager.instanRef.DobrjyRigid.drag = 0;
					StateManager.instanRef.DobrjyAnim.SetBool ("RightWallHanging", false);
					StateManager.instanRef.DobrjyAnim.SetBool ("LeftWallHanging", false);
					StateManager.instanRef.DobrjyMovem.IsStuckWall = false;


				}




				if (StateManager.instanRef.DobrjyMovem.GoToLeft == false && StateManager.instanRef.DobrjyMovem.GoToRight == false ) {
					

					StateManager.instanRef.DobrjyObject.transform.position = new Vector3 (Yshifter.transform.position.x, StateManager.instanRef.DobrjyObject.transform.position.y, StateManager.instanRef.DobrjyObject.transform.position.z);
		
		

				
					// Both speeds are zeroed every frame the player is held without input;
					// StuckScript's exit and the rope entries reset a 0 maxSpeed to 12.
					StateManager.instanRef.DobrjyMovem.maxSpeed = 0;
					StateManager.instanRef.currentSpeed = 0;

				

				}
	
	
			
		}
	

}



	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
		


			// A Left wall catches the player only while it moves left; a Right wall catches it
			// whatever the direction.
			if ((TheWall == "Left" && StateManager.instanRef.DobrjyMovem.GoToLeft) || (TheWall == "Right")) {

				stuckOnTheRightInGeneral = true;
				StateManager.instanRef.DobrjyAnim.SetBool ("PillowBool", false);
				StateManager.instanRef.DobrjyAnim.SetFloat ("SwitchMode", 1);

				StateManager.instanRef.DobrjyRigid.velocity = new Vector3 (0,StateManager.instanRef.DobrjyRigid.velocity.y, 0);


				StateManager.instanRef.DobrjyMovem.IsStuckPillow = false;
				StateManager.instanRef.DobrjyMovem.FinishItRopeHor = false;
				StateManager.instanRef.StuckInGenenral = true;
					
				StateManager.instanRef.DobrjyObject.transform.position = new Vector3 (Yshifter.transform.position.x, StateManager.instanRef.DobrjyObject.transform.position.y, StateManager.instanRef.DobrjyObject.transform.position.z);
					StateManager.instanRef.DobrjyMovem.GoToLeft = false;
					StateManager.instanRef.DobrjyMovem.GoToRight = false;

					StateManager.instanRef.DobrjyAnim.SetBool ("WalLJump", false);
					if (StateManager.instanRef.DobrjyMovem.JumpStraight == false) {
						// Drag 4.5 slows a falling player unless it is jumping straight; exit sets
						// drag back to 0.5.
						StateManager.instanRef.DobrjyRigid.drag =4.5f;
					}
				}
		

		}
	}








	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			
			stuckOnTheRightInGeneral = false;
			StateManager.instanRef.DobrjyMovem.FinishItRopeHor = false;
			StateManager.instanRef.DobrjyMovem.IsStuckWall = false;
			StateManager.instanRef.DobrjyRigid.drag =0.5f;
			StateManager.instanRef.DobrjyAnim.SetBool ("RightWallHanging", false);
			StateManager.instanRef.DobrjyAnim.SetBool ("LeftWallHanging", false);
			StateManager.instanRef.DobrjyAnim.SetBool ("PushTheWall", false);
			StateManager.instanRef.DobrjyMovem.IsStuckWallDown = false;
			StateManager.instanRef.DobrjyAnim.SetBool ("JumpLanding", true);
			StateManager.instanRef.StuckInGenenral = false;
			
			if (TheWall == "Left") {
				StateManager.instanRef.DobrjyAnim.SetBool ("WalLJump", false);

			}
		}
	}



}
