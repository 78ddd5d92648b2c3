/*
 * Handles an obstacle that makes the player fall. On trigger entry it marks the player dead, moves
 * SonPositionToDye under the player and starts StateManager's LoseCounter coroutine. While neither
 * ContinuePlaying nor Power_bool_Protect is true, Update holds the player at that point or sinks
 * it below. Once play resumes, Update moves the player to SonPositionToRelive, sets the road lane
 * and recentres the camera. SonCollider is only enabled while play is active and the player is not
 * stuck.
 */
using UnityEngine;

public class StandarObstacleFall : MonoBehaviour
{
	public bool Fall;
	public GameObject SonCollider;
	public GameObject SonPositionToDye;
	public GameObject SonPositionToRelive;
	public bool Falling;
	public bool DisableThisScript;
	public bool StayInTheX;
	float theZpos;

	void OnDisable ()
	{
		// Clearing Fall and Falling on disable means a pooled obstacle that is reused does not
		// resume an old fall.
		if (Fall) {
			Fall = false;
		}
		if (Falling) {
			Falling = false;
		}
	}

	void Start ()
	{
		// SonCollider starts hidden. Update turns it on once play is active.
		if (SonCollider != null) {
			if (SonCollider.activeSelf) {
				SonCollider.SetActive (false);
			}
		}
	}


	
	// Update is called once per frame
	void Update ()
	{
		// Either flag counts as active play. This branch handles respawning after a fall.
		if (StateManager.instanRef.ContinuePlaying || StateManager.instanRef.Power_bool_Protect) {
			if (Falling) {
				// With StayInTheX the player keeps its own x and z and only takes the relive
				// height.
				if (StayInTheX) {
					StateManager.instanRef.DobrjyObject.transform.position = new Vector3 (StateManager.instanRef.DobrjyObject.transform.position.x,
						SonPositionToRelive.transform.position.y,
						StateManager.instanRef.DobrjyObject.transform.position.z);
				} else {
					// The lane comes from the relive z: above 2 gives 3, between -2 and 2 gives 2,
					// below -2 gives 1. For example, z = 3.5 gives lane 3. A z of exactly 2 or -2
					// matches no branch, so RoadPlacement keeps its old value.
					if (SonPositionToRelive.transform.position.z > 2.0f) {
						StateManager.instanRef.DobrjyObject.GetComponent<MovementController> ().RoadPlacement = 3;
					} else if (SonPositionToRelive.transform.position.z < 2.0f && SonPositionToRelive.transform.position.z > -2.0f) {
						StateManager.instanRef.DobrjyObject.GetComponent<MovementController> ().RoadPlacement = 2;
					} else if (SonPositionToRelive.transform.position.z < -2.0f) {
						StateManager.instanRef.DobrjyObject.GetComponent<MovementController> ().RoadPlacement = 1;
					}
				
					StateManager.instanRef.DobrjyObject.transform.position = new Vector3 (SonPositionToRelive.transform.position.x, 
                                                                             SonPositionToRelive.transform.position.y,
                                                                             SonPositionToRelive.transform.position.z);
				}
				// Falling is cleared so the move to SonPositionToRelive happens only once per
				// fall.
				Falling = false;
				// The camera only takes the player's new x. Its height and depth are kept.
				StateManager.instanRef.DobrjyMovem.TheCameraObject.transform.position =
                    new Vector3 (StateManager.instanRef.DobrjyObject.transform.position.x, 
                               StateManager.instanRef.DobrjyMovem.TheCameraObject.transform.position.y,
                               StateManager.instanRef.DobrjyMovem.TheCameraObject.transform.position.z);
			}
			// The collider is active only while the player is not stuck.
			if (!StateManager.instanRef.DobrjyMovem.IsStuck) {
				if (SonCollider != null) {
					if (!SonCollider.activeSelf) {
						SonCollider.SetActive (true);
					}
				}
			} else if (StateManager.instanRef.DobrjyMovem.IsStuck) {
				// Being stuck clears ContinuePlaying, so from the next frame Update takes the
				// inactive branch below.
				StateManager.instanRef.ContinuePlaying = false;
				if (SonCollider != null) {
					if (SonCollider.activeSelf) {
						SonCollider.SetActive (false);
					}
				}
			}
		} else {
			if (Falling) {
				// In lane 1 the player is held at the death height. In other lanes it sinks toward
				// 16 units below that height.
				if (StateManager.instanRef.DobrjyMovem.RoadPlacement == 1) {
					StateManager.instanRef.DobrjyObject.transform.position =
                        new Vector3 (StateManager.instanRef.DobrjyObject.transform.position.x,
                        SonPositionToDye.transform.position.y,
                        StateManager.instanRef.DobrjyObject.transform.position.z);
					// Velocity is zeroed each frame so the rigidbody does not add motion on top of
					// the position that was set.
					StateManager.instanRef.DobrjyRigid.velocity = Vector3.zero;
				} else {
					StateManager.instanRef.DobrjyObject.transform.position = 
                        new Vector3 (StateManager.instanRef.DobrjyObject.transform.position.x, 
                        Mathf.Lerp (StateManager.instanRef.DobrjyObject.transform.position.y,
						SonPositionToDye.transform.position.y - 16, Time.deltaTime * 2f),
						StateManager.instanRef.DobrjyObject.transform.position.z);
					StateManager.instanRef.DobrjyRigid.velocity = Vector3.zero;
				}
			}
			// While play is inactive the collider is always hidden.
			if (SonCollider != null) {
				if (SonCollider.activeSelf) {
					SonCollider.SetActive (false);
				}
			}
		}
		// This runs after both branches, so the menu state wins over anything set above in the
		// same frame.
		if (StateManager.instanRef.PlayMenueState == "Menue") {
			Falling = false;
			Fall = false;
		}
	}

	void OnTriggerEnter (Collider other)
	{
		// The fall only starts for the player when this script is not disabled and the player is
		// not stuck, finished, dead or protected.
		if (other.gameObject.tag == "Player" 
            && !DisableThisScript
            && !StateManager.instanRef.DobrjyMovem.IsStuck
            && !StateManager.instanRef.DobrjyMovem.FinishIt 
            && !StateManager.instanRef.DobrjyMovem.IsDead 
            && !StateManager.instanRef.Power_bool_Protect) {
			StateManager.instanRef.MinusOne.GetComponent<Animator> ().SetTrigger ("Start");
			// Setting IsDead here also blocks this block from running again through the check
			// above.
			StateManager.instanRef.DobrjyMovem.IsDead = true;
			StateManager.instanRef.DobrjyMovem.IsStuckRope = false;
			StateManager.instanRef.DobrjyAnim.SetBool ("WallWalk", false);
			StateManager.instanRef.DobrjyAnim.SetBool ("WallHanging", false);
			Fall = true;
			Falling = true;
			StateManager.instanRef.DobrjyMovem.LosesDown ();
			// The death point keeps its own height but moves to the player's x and z, so the
			// sinking in Update happens straight below where the player was hit.
			SonPositionToDye.transform.position = new Vector3 (StateManager.instanRef.DobrjyObject.transform.position.x,
			                                                   SonPositionToDye.transform.position.y,
			                                                   StateManager.instanRef.DobrjyObject.transform.position.z);
			StateManager.instanRef.FallDoWnState = true;
			// The coroutine is started by name on StateManager, so it runs on that object and not
			// on this obstacle.
			StateManager.instanRef.StartCoroutine ("LoseCounter");
			StateManager.instanRef.TheListOfSounds.LosingSound.Play ();
		}
	}

	void OnEnable ()
	{
	}
}
