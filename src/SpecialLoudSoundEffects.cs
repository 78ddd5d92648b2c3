using UnityEngine;

/// <summary>
/// A sound effect that the pause and audio buttons leave alone: it takes the sound-effects volume
/// at start and whenever MusicVolumeChange asks it to.
/// </summary>
public class SpecialLoudSoundEffects : MonoBehaviour {

	void Start(){
		Check();
	}

	public void Check(){
		GetComponent<AudioSource>().volume = StateManager.instanRef.SoundsVolume;
	}
}
