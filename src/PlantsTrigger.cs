/*
 * Once per enable, a Player entering starts the Parent animator's shift and sets its speed by
 * difficulty, from 1.15 at 2X up to 1.4 at 8X. The shift stops when the Player leaves.
 */
using UnityEngine;

public class PlantsTrigger : MonoBehaviour {
	public Animator Parent;
	public bool trigger;
	void OnEnable() {
		trigger = true;
		Parent.SetTrigger("Reset");
	}
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player" && trigger){
			trigger = false;
			Parent.SetBool("StartShift",true);
			
			// Any other LevelHard value leaves the animator speed as it was.
			if(StateManager.instanRef.LevelHard == "2X"){
				Parent.speed = 1.15f;	
			}else if(StateManager.instanRef.LevelHard == "4X"){
				Parent.speed = 1.25f;	
			}else if(StateManager.instanRef.LevelHard == "6X"){
				Parent.speed = 1.35f;	
			}else if(StateManager.instanRef.LevelHard == "8X"){
				Parent.speed = 1.4f;	
			}
		}
	}
	void OnTriggerExit(Collider other) {
		if(other.gameObject.tag == "Player"){
			Parent.SetBool("StartShift",false);
		}
	}
}
