/*
 * Shows LockecPanel while the current task's level is 0 and hides it above 0, rechecking on start,
 * on enable and every frame.
 */
using UnityEngine;

public class TaskLocked : MonoBehaviour {
	public GameObject LockecPanel;
		// Use this for initialization
		void Start () {
			Check ();
		}
		void OnEnable() {
		Check ();
		}
		void Update(){
		Check ();
	}
	private void Check(){
		if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==0){
			LockecPanel.SetActive(true);
		}else if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]>0){
			LockecPanel.SetActive(false);
		}
	}
		
	}
