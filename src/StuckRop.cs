/*
 * Handles a rope the player can grab. Entering the trigger parents the player to the rope, freezes
 * its physics and starts the swing. While hanging, Update pins the player to a fixed offset; once
 * FinishItRope and CanJumpOnRope are both set, it releases the swing. Leaving the trigger after
 * finishing clears the rope flags and restores the player's animation layer and scale.
 */
using UnityEngine;

public class StuckRop : MonoBehaviour 
{
	public bool stuckRop , StartSwing;
	public Animator anim;
	private Quaternion TargetDegree;
	public Transform PosHere;

	void Start () 
	{
		TargetDegree = Quaternion.Euler (new Vector3 (0,0,0));
	}
	
	void Update () 
	{
		
		// Every frame of hanging, the player is set to local (−0.81, 0, 0) with no rotation,
		// overriding any other motion.
		if(StateManager.instanRef.DobrjyMovem.IsStuckRope && !StateManager.instanRef.DobrjyMovem.FinishItRope && !StateManager.instanRef.DobrjyMovem.IsGround && stuckRop)
		{
			StateManager.instanRef.DobrjyObject.transform.localPosition = new Vector3 (-0.81f, 0, 0) ;
			StateManager.instanRef.DobrjyObject.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
		}
		// Release needs both flags. It stops the swing and frees the camera's x, but it does not
		// unparent the player here.
		if (StateManager.instanRef.DobrjyMovem.FinishItRope && StateManager.instanRef.DobrjyMovem.CanJumpOnRope)
		{
			stuckRop = false;
			StateManager.instanRef.CameraStopInX = false;
			anim.SetBool ("StartSwing" , false);
			StateManager.instanRef.DobrjyMovem.IsStuckRope = false;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		// The FinishItRope guard keeps a player who is leaving the rope from grabbing it again on
		// the way out.
		if(other.gameObject.tag == "Player" && !StateManager.instanRef.DobrjyMovem.FinishItRope)
		{
			StateManager.instanRef.PosForCameraInRope = new Vector2(PosHere.position.x,PosHere.position.y);
			StateManager.instanRef.StuckInGenenral = true;
			StateManager.instanRef.DobrjyMovem.anim.SetBool ("PillowBool", false);
			// A max speed of 0 is raised to 12, so the player can move again after the rope.
			if(StateManager.instanRef.DobrjyMovem.maxSpeed == 0){
				StateManager.instanRef.DobrjyMovem.maxSpeed = 12;
			}
			stuckRop = true;
			StateManager.instanRef.DobrjyAnim.SetFloat ("SwitchMode", 1);
			StateManager.instanRef.DobrjyObject.transform.parent = gameObject.transform;
			StateManager.instanRef.DobrjyObject.transform.localPosition = new Vector3(0,0,0);
			StateManager.instanRef.DobrjyMovem.FinishItRope = false;
			StateManager.instanRef.DobrjyMovem.IsStuckPillow = false;
			StateManager.instanRef.DobrjyMovem.FinishItRopeHor = false;
			// The body is made kinematic and its velocity zeroed, so physics does not pull the
			// player off while parented.
			StateManager.instanRef.DobrjyRigid.isKinematic = true;
			StateManager.instanRef.DobrjyMovem.IsStuckRope = true;
			StateManager.instanRef.DobrjyRigid.velocity = new Vector3(0,0,0);
			StateManager.instanRef.DobrjyAnim.SetBool ("WalLJump", false);
			StateManager.instanRef.DobrjyMovem.CanJumpOnRope = false;
			StateManager.instanRef.DobrjyMovem.GoToLeft = false;
			StateManager.instanRef.DobrjyMovem.GoToRight = false;
			StateManager.instanRef.DobrjyMovem.theWall = string.Empty;
			anim.SetBool ("StartSwing" , true);
			StateManager.instanRef.DobrjyMovem.anim.SetBool ("StucRopeHorEnd" , false);
			// Animation layer 13 is turned off while hanging; OnTriggerExit sets its weight back
			// to 1.
			StateManager.instanRef.DobrjyAnim.SetLayerWeight (13, 0);
		}
	}

	void OnTriggerExit(Collider other)
	{
		// Cleanup happens only if the rope was finished, so simply slipping out of the trigger
		// leaves the hanging state set.
		if (other.gameObject.tag == "Player" && StateManager.instanRef.DobrjyMovem.FinishItRope) 
		{
			StateManager.instanRef.CameraStopInX = false;
			StateManager.instanRef.DobrjyMovem.FinishItRope = false;
			StateManager.instanRef.DobrjyMovem.CanJumpOnRope = false;
			StateManager.instanRef.StuckInGenenral = false;
			StateManager.instanRef.DobrjyMovem.IsStuckRope = false;
			StateManager.instanRef.DobrjyMovem.anim.SetLayerWeight (13, 1);
			StateManager.instanRef.DobrjyObject.transform.localScale = new Vector3(0.31f,0.31f, 1);
		}
	}
}
