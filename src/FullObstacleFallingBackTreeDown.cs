/*
 * Applies a full loss only when the player's animator has a nonzero SwitchMode and the player is
 * not protected, not continuing, not in HittenState and not dead; with SwitchMode 0 nothing
 * happens. LosesBack, LoseCounter, the hit sound and the minus-one animation run at once, and the
 * lose sound follows 0.3 s later.
 */
using UnityEngine;

public class FullObstacleFallingBackTreeDown : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
    // Update is called once per frame
    void Update()
    {

    }
    void PlayLoseSong()
    {
        StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !StateManager.instanRef.Power_bool_Protect && !StateManager.instanRef.ContinuePlaying && StateManager.instanRef.DobrjyAnim.GetFloat("SwitchMode") != 0 && !StateManager.instanRef.DobrjyMovem.HittenState && !StateManager.instanRef.DobrjyMovem.IsDead)
        {
            StateManager.instanRef.DobrjyMovem.LosesBack();
            Invoke("PlayLoseSong", 0.3f);

            StateManager.instanRef.StartCoroutine("LoseCounter");
            StateManager.instanRef.TheListOfSounds.HitByObstacles.Play();
            if (StateManager.instanRef.Hearts >= 1)
            {
                StateManager.instanRef.MinusOne.GetComponent<Animator>().SetTrigger("Start");
            }
        }
    }
}
