/*
 * Shows VideoHeartPanel until StateManager reports a video as watched, then hides it; the shared
 * flag is polled every 0.1 seconds, starting at once, only while this component is enabled.
 */
using UnityEngine;

public class DidWatchTheVideoDisableUI : MonoBehaviour {

	public GameObject VideoHeartPanel;

	// Use this for initialization
	void Start () {
	
	
	}

	void OnEnable(){
		InvokeRepeating ("Check", 0,.1f);
	}
	
	void OnDisable(){
		CancelInvoke ("Check");
	}
	
	
	void Check () {

		if (StateManager.instanRef.videoWatched) {
			if (VideoHeartPanel.activeSelf) {
				VideoHeartPanel.SetActive (false);
			}
				} else if (!StateManager.instanRef.videoWatched) {
			if (!VideoHeartPanel.activeSelf) {
				VideoHeartPanel.SetActive (true);
			}
				}
	}

}
