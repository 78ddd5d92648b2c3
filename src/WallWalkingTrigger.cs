/*
 * Carries the player along an arc while it walks a wall. Entry starts the manager, places MainPos
 * at the player and begins the up stage, but only when the player isn't stuck or already walking.
 * Update then moves MainPos through up, down and end stages and copies its position to the player
 * with z offset by -0.3. The end stage hands over to the manager's hanging and finish calls. Mud
 * particles show only while walking.
 */
using UnityEngine;

public class WallWalkingTrigger : MonoBehaviour {

	public GameObject MainPos;

public float XFloat;

	public float YFloat;

	public bool StartUp;
	public bool StartDown;
	public bool StartEnd;

	public WallWalkingManager TheManagger;


	public ParticleSystem TheMud;



	bool StuckHere;


	void Start () {

	
	}
	
	void Update () {

		if (StuckHere) {

			if (StateManager.instanRef.DobrjyMovem.IsStuckWallNewStart) {
				

				// startSize is switched between 0 and 1 to hide or show the mud particles.
				if (TheMud.startSize == 0) {
					TheMud.startSize = 1;
				}

			
				// Stages advance only at normal time scale; otherwise MainPos and the player keep
				// their positions.
				if (StartEnd == false && Time.timeScale==1) {
					 //left, up
					

					if (StartUp) {

						// Starting from local (0,0), x passes 18 after 63 frames while y is only
						// about 5, so the x limit ends this stage.
						if (YFloat < 6.6f && XFloat < 18f) {
							XFloat += 0.29f*Time.timeScale;
							YFloat += 0.08f*Time.timeScale;

						}
					

						else {
							StartUp = false;
							StartDown = true;
						}
					}

					//left, down
					if (StartDown && Time.timeScale==1) {
						// Stage two runs until x reaches 36, moving faster on x while y slowly
						// drops.
						if (XFloat < 36) {
							XFloat += 0.36f * Time.timeScale;
							YFloat -= 0.04f * Time.timeScale;

						}
					

						else {
							StartDown = false;
	
							StartEnd = true;
						}
					}
						        
				
				//The second stage when the end has came
				} else if (StartEnd && Time.timeScale==1 && Time.timeScale==1) {

				
					// The end stage lowers y toward -2.8 and first asks the manager to start
					// hanging; once y is down and hanging is set, it calls FinishIt.
					if (YFloat > -2.8f) {

						YFloat -= 0.05f;
						if (StateManager.instanRef.DobrjyMovem.IsStuckWallNew == false) {
							TheManagger.DisableTheWall ();
						}
					} else if(StateManager.instanRef.DobrjyMovem.IsStuckWallNew){
						TheManagger.FinishIt ();
					}



				}



				MainPos.transform.localPosition = new Vector3 (XFloat, YFloat, MainPos.transform.localPosition.z);

				StateManager.instanRef.DobrjyObject.transform.position = new Vector3 (MainPos.transform.position.x, MainPos.transform.position.y, MainPos.transform.position.z - 0.3f);

			} 
		} else {

			if (Time.timeScale==1 && TheMud.startSize == 1) {
				TheMud.startSize = 0;
			
			
			}
		
		}




	}




	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !StateManager.instanRef.DobrjyMovem.IsStuck && !StateManager.instanRef.DobrjyMovem.IsStuckWallNewStart) {





			TheManagger.StarteTheFun ();




			MainPos.transform.position = new Vector3 (StateManager.instanRef.DobrjyObject.transform.position.x,StateManager.instanRef.DobrjyObject.transform.position.y , MainPos.transform.position.z);
			XFloat = MainPos.transform.localPosition.x;
			YFloat = MainPos.transform.localPosition.y;
			StuckHere = true;
			StartUp = true;
			StartEnd = false;
			StartDown = false;

			StateManager.instanRef.StuckInGenenral = true;
		}
	}


	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			
			// Exit clears the stages and the wall-walk flags and animations directly, without
			// going through the manager.
			StartUp = false;
			StartEnd = false;
			StartDown = false;
			StuckHere = false;

			StateManager.instanRef.DobrjyMovem.IsStuckWallNewStart = false;

			StateManager.instanRef.StuckInGenenral = false;
			if (StateManager.instanRef.DobrjyMovem.IsStuckWallNew == true) {
				StateManager.instanRef.DobrjyMovem.IsStuckWallNew = false;
			}


			if (StateManager.instanRef.DobrjyAnim.GetBool ("WallHanging") == true) {
				StateManager.instanRef.DobrjyAnim.SetBool ("WallHanging", false);
			}


			if (StateManager.instanRef.DobrjyAnim.GetBool ("WallWalk") == true) {
				StateManager.instanRef.DobrjyAnim.SetBool ("WallWalk", false);
			}
		}
	}



	void OnDisable()
	{
		if (StartUp == true) {
			StartUp = false;
		}


		if (StartEnd == true) {
			StartEnd = false;
		}


		if (StartDown == true) {
			StartDown = false;
		}



		if (StuckHere == true) {
			StuckHere = false;
		}
	}





}
