/*
 * Drives this obstacle's animation from a random entry of TheRandom, chosen again on Start and on
 * each enable. The first player contact after an enable plays a pass-by sound, fires the Jump or
 * Slide trigger that matches the entry and sets the speed from LevelHard. Trig limits this to one
 * reaction per enable.
 */
using UnityEngine;

public class HawenInstantiator : MonoBehaviour {
    public string[] TheRandom;
    public Animator anim;
    public string TheRandomString;
    public bool Trig;
    public bool PupkinFalling;
    // Use this for initialization
    void Start () {
        Trig = true;
        // On first activation OnEnable runs before Start, so anim holds only its inspector value
        // there; the null check skips the trigger if it is empty.
        anim = this.gameObject.GetComponent<Animator>();
        Check();
    }

    void OnEnable()
    {
        Check();
        Trig = true;
        if(anim != null)
        {
            anim.SetTrigger("Start");
        }
    }
    /// <summary>
    /// Uses a second source while the first is playing, so two overlapping explosions can both be
    /// heard.
    /// </summary>
    public void ExplosionSound()
    {
        if(!StateManager.instanRef.TheListOfSounds.ExplosionSounds.isPlaying)
        {
            StateManager.instanRef.TheListOfSounds.ExplosionSounds.Play();
        }
        else if(StateManager.instanRef.TheListOfSounds.ExplosionSounds.isPlaying)
        {
            StateManager.instanRef.TheListOfSounds.ExplosionSounds1.Play();
        }

    }

    public void Check()
    {
        // The int Random.Range excludes its upper bound, so every entry can be picked. Entries
        // other than Jump or Slide fire no trigger.
        TheRandomString = TheRandom[Random.Range(0, TheRandom.GetLength(0))];
    }

	// Update is called once per frame
	void Update () {
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player" && Trig)
        {
            // PupkinFalling picks the pumpkin pass-by sounds instead of the missile ones. Each
            // pair falls back to its second source while the first is busy.
            if(!PupkinFalling)
            {
                if(!StateManager.instanRef.TheListOfSounds.MissilePassBy.isPlaying)
                {
                    StateManager.instanRef.TheListOfSounds.MissilePassBy.Play();
                }
                else if(StateManager.instanRef.TheListOfSounds.MissilePassBy.isPlaying)
                {
                    StateManager.instanRef.TheListOfSounds.MissilePassBy1.Play();
                }

            }
            else
            {
                if (!StateManager.instanRef.TheListOfSounds.PumpkingPassBy.isPlaying)
                {
                    StateManager.instanRef.TheListOfSounds.PumpkingPassBy.Play();
                }
                else
                {
                    StateManager.instanRef.TheListOfSounds.PumpkingPassBy1.Play();
                }

            }
            if(TheRandomString == "Jump")
            {
                anim.SetTrigger("Jump");
            } 
            else if(TheRandomString == "Slide")
            {
                anim.SetTrigger("Slide");
            }
            // Speed rises with difficulty, from 1.1 at 2X to 1.4 at 8X. Other values keep the
            // current speed.
            if(StateManager.instanRef.LevelHard == "2X")
            {
                anim.speed = 1.1f;
            }
            else if(StateManager.instanRef.LevelHard == "4X")
            {
                anim.speed = 1.2f;
            }
            else if (StateManager.instanRef.LevelHard == "6X")
            {
                anim.speed = 1.3f;
            }
            else if (StateManager.instanRef.LevelHard == "8X")
            {
                anim.speed = 1.4f;
            }
            Trig = false;
        }
    }
    public void Vibrate()
    {
    }
    public void SlowMotion()
    {
        
    }
    void SlowMotion2()
    {
    }
    void Makeit()
    {
    }
    void FastMotion()
    {
    }
    void EndIt()
    {
    }

    void CheckDubarjiPos()
    {

    }
}
