/*
 * Applies a full loss in the contact itself when the player enters while not protected, not
 * continuing, not in HittenState and not dead. LosesBack, LoseCounter, the hit sound and, if a
 * heart remains, the minus-one animation start together; the lose sound follows 0.3 s later.
 */
using UnityEngine;

public class FullObstacleFallingBackTree : MonoBehaviour {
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
        if (other.gameObject.tag == "Player" && !StateManager.instanRef.Power_bool_Protect && !StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.DobrjyMovem.HittenState && !StateManager.instanRef.DobrjyMovem.IsDead)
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
