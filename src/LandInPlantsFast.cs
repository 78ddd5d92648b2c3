/*
 * When an airborne Player that is not double jumping or finishing enters, this pushes it down hard
 * and polls every 0.1 s. While the Player is stuck it disables TheBoxCollider, and it re-enables
 * the collider once the Player is grounded.
 */
using UnityEngine;

public class LandInPlantsFast : MonoBehaviour {
	public BoxCollider TheBoxCollider;
	// Use this for initialization
	void Start () {
		
	}
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player" && !StateManager.instanRef.DobrjyMovem.IsDoubleJump && !StateManager.instanRef.DobrjyMovem.FinishIt && !StateManager.instanRef.DobrjyMovem.IsGround){
			StateManager.instanRef.DobrjyRigid.AddForce(new Vector2(0,-1000));
			InvokeRepeating("Check", 0, 0.1f);
		}
	}
	void Check(){
		if(StateManager.instanRef.DobrjyMovem.IsStuck){
			TheBoxCollider.enabled = false;
		}
		if(StateManager.instanRef.DobrjyMovem.IsGround && StateManager.instanRef.DobrjyAnim.GetFloat("SwitchMode")<=1){
			// Polling stops only when the Player is grounded and SwitchMode is at most 1; until
			// then Check keeps repeating.
			CancelInvoke("Check");
			TheBoxCollider.enabled = true;
		}
	}
}
