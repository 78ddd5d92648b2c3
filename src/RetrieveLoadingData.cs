/*
 * Restore hands loading over to StateManager's LoadGame; Start does nothing.
 */
using UnityEngine;

public class RetrieveLoadingData : MonoBehaviour {
	
	void Start () {
	}

	public void Restore(){
		StateManager.instanRef.LoadGame();
	}
}
