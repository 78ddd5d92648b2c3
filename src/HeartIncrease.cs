using UnityEngine;
using System.Collections;

public class HeartIncrease : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		StartCoroutine("change");
	}
	/// <summary>
	/// Polls every 0.6 seconds and plays the heart animation once per request, clearing the flag so
	/// it does not repeat.
	/// </summary>
	IEnumerator change(){
		if(StateManager.instanRef.PlaySceneHeart)
		{
			GetComponent<Animator>().SetTrigger("Start");
			StateManager.instanRef.PlaySceneHeart=false;
		}
		yield return new WaitForSeconds(0.6f);
		// Restarts itself rather than looping, so the polling goes on for as long as this object
		// is active.
		StartCoroutine("change");
	}
	// Update is called once per frame
	void Update () {


	}
}
