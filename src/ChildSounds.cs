/*
 * Plays soud1 and soud2 in turn on each Check call; a missing source leaves the toggle unchanged,
 * so that source is tried again.
 */
using UnityEngine;

public class ChildSounds : MonoBehaviour {

	public AudioSource soud1;
	public AudioSource soud2;
	bool SoundPlayedFirst;
	// Use this for initialization
	void Start () {
		
	}

	public void  Check ()
	{
		if(!SoundPlayedFirst)
		{
			if (soud1 != null) {
				SoundPlayedFirst = true;
				soud1.Play ();
			}
		}
		else
		{
			if (soud2 != null) {
				SoundPlayedFirst = false;
				soud2.Play ();
			}
		}
	}
}
