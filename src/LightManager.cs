/*
 * While enabled, this shows Lights whenever ContinuePlaying or Power_bool_Protect is true and
 * hides them otherwise.
 */
using UnityEngine;

public class LightManager : MonoBehaviour
{
	public GameObject Lights;
	// Use this for initialization
	void Start ()
	{

	}
	
	void OnEnable ()
	{
		// The check runs immediately and then every 0.07 seconds.
		InvokeRepeating ("Check", 0, 0.07f);
	}

	void OnDisable ()
	{
		// Polling stops when the object is disabled and starts again the next time it is enabled.
		CancelInvoke ("Check");
	}


	void Check ()
	{
		if (StateManager.instanRef.ContinuePlaying || StateManager.instanRef.Power_bool_Protect) {
			if (!Lights.activeInHierarchy)
				Lights.SetActive (true);
		} else {
			if (Lights.activeInHierarchy)
				Lights.SetActive (false);

		}
	}
}
