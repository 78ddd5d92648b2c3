/*
 * Drives the wall-walk states on the shared movement script. StarteTheFun starts the walk and
 * blocks input for 0.7 seconds through Cancelit. DisableTheWall switches to hanging, but only
 * after a start. FinishIt clears both states and stops the player.
 */
using UnityEngine;

public class WallWalkingManager : MonoBehaviour {



	public void StarteTheFun () {
		StateManager.instanRef.DobrjyMovem.IsStuckWallNewStart = true;
		StateManager.instanRef.DobrjyAnim.SetBool ("WallWalk", true);
		StateManager.instanRef.DobrjyMovem.CanPlay = false;
		Invoke ("Cancelit", 0.7f);


	}

		public void DisableTheWall () {
		// Without a prior StarteTheFun, this call does nothing.
		if (StateManager.instanRef.DobrjyMovem.IsStuckWallNewStart == true) {
			StateManager.instanRef.DobrjyMovem.IsStuckWallNew = true;
			StateManager.instanRef.DobrjyAnim.SetBool ("WallHanging", true);
		
		}


	}



	public void FinishIt () {

		StateManager.instanRef.DobrjyMovem.IsStuckWallNew = false;
		StateManager.instanRef.DobrjyMovem.IsStuckWallNewStart = false;

		StateManager.instanRef.DobrjyAnim.SetBool ("WallWalk", false);
		StateManager.instanRef.DobrjyAnim.SetBool ("WallHanging", false);

		StateManager.instanRef.DobrjyRigid.velocity = Vector3.zero;
	
	

	}


	public void Cancelit()
	{
		StateManager.instanRef.DobrjyMovem.CanPlay = true;
	}




}
