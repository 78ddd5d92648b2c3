/*
 * Alternates soud1 and soud2 on each enable; the toggle flips only when the chosen source exists,
 * so a missing one is retried next time.
 */
using UnityEngine;

public class ChildSoundOnCliff : MonoBehaviour {

	public AudioSource soud1;
	public AudioSource soud2;
	bool SoundPlayedFirst;

	void OnEnable (){


		Check ();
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
				soud2.Play ();
				SoundPlayedFirst = false;
			}
		}
	}
}
