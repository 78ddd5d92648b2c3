/*
 * On the first Player entry after enabling, this resets the levels manager timer and starts the
 * level change, placing the player 18.5 units past this object.
 */
using UnityEngine;

public class NextlevelFoam : MonoBehaviour {
	public bool Trigger;
	void OnEnable() {
		Trigger = true;
	}
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player" && Trigger){
			StateManager.instanRef.TheLevelsManager.Timer = 0;
			StateManager.instanRef.TheLevelsManagerChanging.TheXPosForDubarji = transform.position.x+18.5f;
			StateManager.instanRef.TheLevelsManagerChanging.TheStart();
			Trigger = false;
		}
	}
}
