/*
 * On disable, asks the cloud UI manager to check for saving when the state manager's flag is set.
 */
using UnityEngine;

public class ChecckFOrSavingToCloud : MonoBehaviour {
	public SaveToCloudUIManager TheCloudUIManager;
	// Use this for initialization
	void Start () {
		
	}
	void OnDisable()
	{
		if (StateManager.instanRef.CheckForSavingCloudBool) 
		{
			TheCloudUIManager.CheckForSaving ();
		}
	}

}
