/*
 * Handles the player running into this obstacle while not protected, not continuing and not dead.
 * If the player is not Hitable, LosesBack runs, Fall is set and the lose sound turns on 0.3 s
 * later. If the player is Hitable, Hitten runs, the hit sound plays, the device vibrates and
 * Hitable is cleared, so the next contact counts as a full loss.
 */
using UnityEngine;

public class FullObstacleFallingBack : MonoBehaviour {
    public bool Fall;
    // Use this for initialization
    void Start () {
	
	}
    // Update is called once per frame
    void Update()
    {
        if (Fall)
        {
            StateManager.instanRef.StartCoroutine("LoseCounter");
            // Fall is cleared at once so LoseCounter, the hit sound and the minus-one animation
            // run once per loss.
            Fall = false;
            StateManager.instanRef.TheListOfSounds.HitByObstacles.Play();
            if (StateManager.instanRef.Hearts >= 1)
            {
                StateManager.instanRef.MinusOne.GetComponent<Animator>().SetTrigger("Start");
            }
        }
    }
    void PlayLoseSong()
    {
        StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !StateManager.instanRef.Power_bool_Protect && !StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.DobrjyMovem.IsDead)
        {
            if(!StateManager.instanRef.DobrjyMovem.Hitable)
            {
                Fall = true;
                StateManager.instanRef.DobrjyMovem.LosesBack();
                Invoke("PlayLoseSong", 0.3f);
            }
            else if(StateManager.instanRef.DobrjyMovem.Hitable)
            {
                StateManager.instanRef.DobrjyMovem.Hitten();
                StateManager.instanRef.TheListOfSounds.HitByObstacles.Play();
                Handheld.Vibrate();
                StateManager.instanRef.DobrjyMovem.Hitable = false;
            }

        }
    }
}
