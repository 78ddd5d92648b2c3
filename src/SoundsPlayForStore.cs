/*
 * Plays TheAudio 0.1 seconds after each enable, but only if the object is still active then.
 */
using UnityEngine;

public class SoundsPlayForStore : MonoBehaviour {
	
	public AudioSource TheAudio; 

	// Use this for initialization
	void OnEnable () {
		
		Invoke("Check",0.1f);
	
	}	

	void Check () {
		
		if(gameObject.activeSelf)
		{

		TheAudio.Play();

		}
	
	}
	
}
