/*
 * Plays this object's AudioSource on request; the slider variant first applies StateManager's
 * MusicVolume.
 */
using UnityEngine;

public class AudioEnabl : MonoBehaviour
{
    private AudioSource TheAud;
    // Use this for initialization
    void Start()
    {
        TheAud = GetComponent<AudioSource>();
    }

    public void TurnOn()
    {
        TheAud.Play();
    }

    public void TurnOnForMusicSlider()
    {
        // Audio that is already playing restarts only after 0.5 s in; stopped audio always starts.
        TheAud.volume = StateManager.instanRef.MusicVolume; if (TheAud.isPlaying && TheAud.time > 0.50f)
        {
            TheAud.Play();

        }
        else if (!TheAud.isPlaying)
        {
            TheAud.Play();
            
        }
    }
}
