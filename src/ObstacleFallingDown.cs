/*
 * Handles a fatal fall into a gap, moving the player directly every frame. OnTriggerEnter cancels
 * any protection or continue, marks the player dead, lines SonPositionToDye up under the player
 * and sets Falling. Update then sinks the player toward that point until a continue or protection
 * appears. At that point the player is placed at SonPositionToRelive, the lane and camera are
 * realigned, and SonCollider is switched on while the player is not stuck. Returning to the menu,
 * or disabling the object, clears both flags.
 */
using UnityEngine;

public class ObstacleFallingDown : MonoBehaviour {
	
	public bool Fall;
	public GameObject SonCollider;
	public GameObject SonPositionToDye;
	public GameObject SonPositionToRelive;
	public bool Falling;
	public bool DisableThisScript;
	public bool StayInTheX;
	private float theZpos;

	void OnDisable()
	{
		if(Fall)
		{
			Fall=false;
			
		}
		if(Falling)
		{
			Falling=false;
		}

	}

	// Use this for initialization
	void Start () {
		// SonCollider stays off until a continue or protection is active.
		if(SonCollider!=null && SonCollider.activeSelf==true){
			SonCollider.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if(StateManager.instanRef.ContinuePlaying || StateManager.instanRef.Power_bool_Protect )
		{
			if(Falling)
			{
				
				// StayInTheX keeps the player's x and z and lifts only the height. Otherwise the
				// player jumps fully to the revive point.
				if(StayInTheX)
				{
					StateManager.instanRef.DobrjyObject.transform.position=new Vector3(StateManager.instanRef.DobrjyObject.transform.position.x,SonPositionToRelive.transform.position.y,StateManager.instanRef.DobrjyObject.transform.position.z);

				}else{

					// The lane comes from the revive point's z: 3 gives lane 3, 0 gives lane 2 and
					// -3 gives lane 1. A z of exactly 2 or -2 matches no branch and leaves the
					// lane unchanged.
					if(SonPositionToRelive.transform.position.z >2){
						StateManager.instanRef.DobrjyMovem.RoadPlacement=3;
					}else if(SonPositionToRelive.transform.position.z <2 && SonPositionToRelive.transform.position.z >-2){
						StateManager.instanRef.DobrjyMovem.RoadPlacement=2;
					}else if(SonPositionToRelive.transform.position.z <-2){
						StateManager.instanRef.DobrjyMovem.RoadPlacement=1;
					}

					StateManager.instanRef.DobrjyObject.transform.position=new Vector3(SonPositionToRelive.transform.position.x,SonPositionToRelive.transform.position.y,SonPositionToRelive.transform.position.z);
				}

				// Cleared so the revive placement happens only on the first frame of the continue.
				Falling=false;
				// Only the camera's x follows the player, so the view recentres without changing
				// height or depth.
				StateManager.instanRef.DobrjyMovem.TheCameraObject.transform.position=new Vector3(StateManager.instanRef.DobrjyObject.transform.position.x,StateManager.instanRef.DobrjyMovem.TheCameraObject.transform.position.y,StateManager.instanRef.DobrjyMovem.TheCameraObject.transform.position.z);
			}

			if(!StateManager.instanRef.DobrjyMovem.IsStuck){

				if(SonCollider!=null && SonCollider.activeSelf==false){
					SonCollider.SetActive(true);
				}



			}else if(StateManager.instanRef.DobrjyMovem.IsStuck){
				// A stuck player cancels the continue and keeps SonCollider off.
				StateManager.instanRef.ContinuePlaying=false;
				if(SonCollider!=null && SonCollider.activeSelf==true){
					SonCollider.SetActive(false);
				}
			}



		}else{


			if(Falling)
			{
				if(StateManager.instanRef.DobrjyMovem.RoadPlacement==1 ){

					// Lane 1 snaps straight to the dye point's height instead of easing.
					StateManager.instanRef.DobrjyObject.transform.position=new Vector3(StateManager.instanRef.DobrjyObject.transform.position.x ,SonPositionToDye.transform.position.y,StateManager.instanRef.DobrjyObject.transform.position.z);
					
					StateManager.instanRef.DobrjyRigid.velocity=Vector3.zero;
				}else{
					// Lerp with t = 3.2×deltaTime moves y that share of the gap each frame, about
					// 5% at 60 fps, toward 16 units below the dye point.
					StateManager.instanRef.DobrjyObject.transform.position=new Vector3(StateManager.instanRef.DobrjyObject.transform.position.x ,Mathf.Lerp(StateManager.instanRef.DobrjyObject.transform.position.y,SonPositionToDye.transform.position.y-16f,Time.deltaTime*3.2f),StateManager.instanRef.DobrjyObject.transform.position.z);
					
					StateManager.instanRef.DobrjyRigid.velocity=Vector3.zero;
				}
		
				
			}
			
			// Outside a continue or protection SonCollider is kept off every frame.
			if(SonCollider!=null && SonCollider.activeSelf==true){
				SonCollider.SetActive(false);
			}
			
		}

		if(StateManager.instanRef.PlayMenueState=="Menue")
		{
			Falling=false;
			Fall=false;
		}
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		// DisableThisScript lets a placed instance ignore the player entirely.
		if(other.gameObject.tag=="Player" && !DisableThisScript && !StateManager.instanRef.DobrjyMovem.IsStuck && !StateManager.instanRef.DobrjyMovem.IsDead){

			// Unlike the other obstacles, this fall is not blocked by protection or a continue;
			// both are cancelled.
			if(StateManager.instanRef.Power_bool_Protect){
				StateManager.instanRef.Power_bool_Protect=false;
			}
			if(StateManager.instanRef.ContinuePlaying ){
				StateManager.instanRef.ContinuePlaying=false;
			}

			StateManager.instanRef.MinusOne.GetComponent<Animator>().SetTrigger("Start");
			StateManager.instanRef.DobrjyMovem.IsDead=true;
			StateManager.instanRef.DobrjyMovem.IsStuckRope=false;
			StateManager.instanRef.DobrjyAnim.SetBool("WallWalk",false);
			StateManager.instanRef.DobrjyAnim.SetBool("WallHanging",false);
			
			
			Fall=true;
			Falling=true;
			StateManager.instanRef.DobrjyMovem.LosesDown();
			// Moves the dye point under the player's current x and z so the descent runs straight
			// down from where the player entered.
			SonPositionToDye.transform.position=new Vector3(StateManager.instanRef.DobrjyObject.transform.position.x,SonPositionToDye.transform.position.y,StateManager.instanRef.DobrjyObject.transform.position.z);
			StateManager.instanRef.FallDoWnState=true;
			StateManager.instanRef.StartCoroutine ("LoseCounter");

			StateManager.instanRef.TheListOfSounds.LosingSound.Play();
			
		}
	}


	void OnEnable()
	{
	
	}
	
}
