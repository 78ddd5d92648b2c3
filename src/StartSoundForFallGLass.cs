/*
 * Plays or stops the AudioSource on the assigned Audio object when asked; that object must carry
 * one.
 */
using UnityEngine;

public class StartSoundForFallGLass : MonoBehaviour 
{

	public GameObject Audio;

	void Start () 
	{
	}
	
	public void StartSound()
	{
		Audio.GetComponent<AudioSource>().Play();
	}

    public void StopSound()
    {
        Audio.GetComponent<AudioSource>().Stop();
    }
}
