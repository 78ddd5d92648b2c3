using UnityEngine;

/// <summary>
/// Pauses this object's audio while the game is paused.
/// </summary>
public class PauseAudio : MonoBehaviour {

	bool Paused;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Pause is detected by a timeScale of 0, as the pause sets it; any other value counts as running.
		if (Time.timeScale == 0) {
			if(GetComponent<AudioSource>().isPlaying && !Paused) {
				GetComponent<AudioSource>().Pause();
				Paused = true;
			}
		} else {
			// Resumes only audio that this script paused.
			if (Paused == true)
				GetComponent<AudioSource>().UnPause();
			Paused = false;
		}
	}
}
