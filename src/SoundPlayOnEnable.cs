using UnityEngine;

public class SoundPlayOnEnable : MonoBehaviour {


public AudioSource SoundToEnable;
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Plays every time the object is enabled, not only on first load.
	/// </summary>
	void OnEnable () {
	
		SoundToEnable.Play();
	

	}

}
