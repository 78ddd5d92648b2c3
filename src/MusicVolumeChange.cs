/*
 * Binds a slider to the music or the sound-effect volume in the shared state, picked by the music
 * flag. It can also tell sibling sound objects to re-read the value.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicVolumeChange : MonoBehaviour {

    public bool music;
    Slider slidy;
	// Use this for initialization
    void Start()
    {

        slidy = gameObject.GetComponent<Slider>();
        // Start loads the stored volume into the slider. Update then writes the slider back every
        // frame, so the state always holds the slider's current value.
        if (music == true)
        {
            slidy.value = StateManager.instanRef.MusicVolume;
        }
        if (music == false)
        {
            slidy.value = StateManager.instanRef.SoundsVolume;
        }
    }
	// Update is called once per frame
	void Update () 
    {
        if (music == true)
        {
            StateManager.instanRef.MusicVolume = slidy.value;

        }
        if (music == false)
        {
            StateManager.instanRef.SoundsVolume = slidy.value;

        }
       
    
	}

    public Transform TheSoundsParent;

    /// <summary>
    /// Only direct children of TheSoundsParent are visited. For each child, only the first matching
    /// component type, in the order shown, is told to Check.
    /// </summary>
    public void ChangeTheValurOfOThers()
    {
        foreach (Transform child in TheSoundsParent)
        {
            if (child.GetComponent<MusicVolumeControl>() != null)
            {
            child.GetComponent<MusicVolumeControl>().Check();
            }
            else if (child.GetComponent<LoudSoundEffects>() != null)
            {
                child.GetComponent<LoudSoundEffects>().Check();
            }

            else if (child.GetComponent<SpecialLoudSoundEffects>() != null)
            {
                child.GetComponent<SpecialLoudSoundEffects>().Check();
            }
    }
    }
}
