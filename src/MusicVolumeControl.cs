using UnityEngine;

/// <summary>
/// Puts the music volume on this object's AudioSource. While enabled (ButtonsFunctionInplay.Audio
/// turns it on with the audio panel, pause turns it off) it follows the slider every frame.
/// </summary>
public class MusicVolumeControl : MonoBehaviour {

	void Update(){
		Check();
	}

	public void Check(){
		GetComponent<AudioSource>().volume = StateManager.instanRef.MusicVolume;
	}
}
