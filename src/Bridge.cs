/*
 * In the 6X and 8X difficulty levels, a Player entering picks one random step from arraySteps and
 * sets that step's FallDown animator float to 1, playing it faster on harder levels. Leaving the
 * trigger resets steps 1 and 2, unless the player is stuck.
 */
using UnityEngine;

public class Bridge : MonoBehaviour {
	public GameObject[] arraySteps;
	public GameObject TheChosenPiece;
	public bool trigger = true;
	 /// <summary>
	 /// Re-arms the trigger each time the bridge is enabled.
	 /// </summary>
	 void OnEnable() {
		trigger = true;
		// OnEnable resets only TheChosenPiece, so it needs a value from the inspector before the
		// first enable.
		if(TheChosenPiece.GetComponent<Animator>()){
			TheChosenPiece.GetComponent<Animator>().SetFloat("FallDown", 0);
		}
	}
	void change() {
		if(TheChosenPiece.GetComponent<Animator>()){
			TheChosenPiece.GetComponent<Animator>().SetFloat("FallDown", 1);
		}
		if(StateManager.instanRef.LevelHard == "6X"){
			TheChosenPiece.GetComponent<Animator>().speed = 1.2f;	
		}else if(StateManager.instanRef.LevelHard == "8X"){
			TheChosenPiece.GetComponent<Animator>().speed = 1.3f;	
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag == "Player"){
			if(StateManager.instanRef.LevelHard == "6X" || StateManager.instanRef.LevelHard == "8X"){
			if(trigger){
				trigger = false;
				// Random.Range with int arguments excludes the upper bound, so the index runs from
				// 0 to length minus one.
				TheChosenPiece = arraySteps[Random.Range(0,arraySteps.GetLength(0))];
				change();
			}
		}
		}
	}
	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject.tag == "Player"){
				if(StateManager.instanRef.LevelHard == "6X" || StateManager.instanRef.LevelHard == "8X"){
					if(!StateManager.instanRef.DobrjyMovem.IsStuck){
						// Indexes 1 and 2 are read directly, so arraySteps needs at least three
						// entries.
						if(arraySteps[1].GetComponent<Animator>()){
							arraySteps[1].GetComponent<Animator>().SetFloat("FallDown", 0);
						}
						if(arraySteps[2].GetComponent<Animator>()){
							arraySteps[2].GetComponent<Animator>().SetFloat("FallDown", 0);
						}
					}
				}
			}
		}
	}
