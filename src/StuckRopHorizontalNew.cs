/*
 * Slides the player along a horizontal rope using 3D triggers and the shared StateManager. Entry
 * snaps MainPos under the player, makes the player kinematic and sets its hanging state. While the
 * player is airborne, Update advances MainPos on local x and copies its position to the player.
 * Exit restores physics and animation and resets MainPos.
 */
using UnityEngine;

[ExecuteInEditMode]
public class StuckRopHorizontalNew : MonoBehaviour
{

	public bool stuckRop;

	private float TheX;
	private float TheY;

	public Vector3 VectorDeffernce;

	public GameObject theEndPoint;

	public float smooth;

	public GameObject MainPos;
	public GameObject SecondPos;
	public bool trigger;

	private float OffsetValue;

	void OnEnable()
	{
		// Resets this object's local position on every enable, and because of ExecuteInEditMode
		// this also happens in the editor.
		gameObject.transform.localPosition = new Vector2 (0.213f, -0.95f);
	}

	void Update()
	{
		if (stuckRop) { 
			if (!StateManager.instanRef.DobrjyMovem.IsGround) {
				// Past local x 26, neither MainPos nor the player is moved any more.
				if (MainPos.transform.localPosition.x < 26) {
					if (Time.timeScale == 1) {

						// TheX grows by a fixed 0.27 per frame, not scaled by deltaTime, and only
						// at normal time scale; at 60 fps that is 16.2 units a second.
						TheX += 0.27f;

					}
					MainPos.transform.localPosition = new Vector3 (TheX, 0.77f, -1.796f);
					StateManager.instanRef.DobrjyObject.transform.position = MainPos.transform.position;
										
					}

				}


			}


	}


	void OnTriggerEnter(Collider other)
	{


		// trigger blocks a second setup until exit clears it.
		if (!StateManager.instanRef.DobrjyMovem.IsStuckRopeHor && !trigger) {

			if (other.gameObject.tag == "Player") {

				StateManager.instanRef.DobrjyAnim.SetLayerWeight (9, 0);
			
				StateManager.instanRef.StuckInGenenral = true;

				MainPos.transform.position = new Vector3 (StateManager.instanRef.DobrjyObject.transform.position.x, 0.77f, -1.796f);
				// TheX starts from MainPos's local x after the snap, so Update continues from the
				// player's position.
				TheX = MainPos.transform.localPosition.x;

				StateManager.instanRef.DobrjyMovem.anim.SetBool ("PillowBool", false);
				StateManager.instanRef.DobrjyRigid.velocity = Vector3.zero;
				StateManager.instanRef.DobrjyRigid.isKinematic = true;

				trigger = true;

				stuckRop = true;

				SecondPos.transform.position = new Vector3 (StateManager.instanRef.DobrjyObject.transform.position.x, SecondPos.transform.position.y, SecondPos.transform.position.z);

				StateManager.instanRef.DobrjyMovem.IsStuckRopeHor = true;
				StateManager.instanRef.DobrjyMovem.GoingStraight = false;
				StateManager.instanRef.DobrjyAnim.SetBool ("HangingHorRope", true);

				StateManager.instanRef.DobrjyMovem.GoToLeft = false;
				StateManager.instanRef.DobrjyMovem.GoToRight = false;

				StateManager.instanRef.DobrjyMovem.theWall = "";

				if (StateManager.instanRef.DobrjyMovem.maxSpeed == 0) {
					StateManager.instanRef.DobrjyMovem.maxSpeed = 12;
				} 
			}
		}
	}


	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			
			StateManager.instanRef.DobrjyRigid.isKinematic = false;
			StateManager.instanRef.DobrjyMovem.IsStuckRopeHor = false;
			StateManager.instanRef.DobrjyMovem.IsStuckRopeHorizontal = false;
			StateManager.instanRef.DobrjyAnim.SetBool ("HangingHorRope", false);
			StateManager.instanRef.DobrjyAnim.SetBool ("StucRopeHorEnd", true);
			trigger = false;

			StateManager.instanRef.StuckInGenenral = false;

			StateManager.instanRef.DobrjyAnim.SetLayerWeight (9, 1);

			stuckRop = false;
			MainPos.transform.localPosition = Vector3.zero;

		}
	}






}
