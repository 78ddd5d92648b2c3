/*
 * Plays StateManager's shared explosion sound every time this object is enabled.
 */
using UnityEngine;

public class ExplosionSoundForBarrel : MonoBehaviour {
    void OnEnable()
    {
        StateManager.instanRef.TheListOfSounds.ExplosionSounds.Play();
    }
    public void SlowMotion()
    {

    }
    private void Makeit()
    {
    }
    private void FastMotion()
    {
    }
    private void EndIt()
    {
    }
}
