/*
 * Handles a player hitting a barrel while not protected, not continuing and not dead. The contact
 * sets Burn, calls LosesHawenJump and turns on the obstacle sound. The next Update starts
 * StateManager's LoseCounter and plays the minus-one animation if a heart remains. StartExplosion
 * shows the explosion object, and EndRedAlert clears Start on the RedAlert object's Animator.
 */
using UnityEngine;

public class BarrelExplosionsStand : MonoBehaviour {
    public Animator anim;
    public bool Burn;
    public GameObject TheExplosion;
    public GameObject redAlert;
    void Start () {
        // Found by tag once, so an object tagged RedAlert must exist when Start runs.
        redAlert = GameObject.FindGameObjectWithTag("RedAlert");
	}
    void Update()
    {
        if (Burn)
        {
            StateManager.instanRef.StartCoroutine("LoseCounter");
            // Cleared right away so the penalty runs once per hit.
            Burn = false;
            if(StateManager.instanRef.Hearts >= 1)
            {
                StateManager.instanRef.MinusOne.GetComponent<Animator>().SetTrigger("Start");
            }
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !StateManager.instanRef.Power_bool_Protect && !StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.DobrjyMovem.IsDead)
        {
            Burn = true;
            StateManager.instanRef.DobrjyMovem.LosesHawenJump();
            StateManager.instanRef.ObstacleTrigSound.GetComponent<AudioEnabl>().TurnOn();
        }
    }
    public void StartExplosion()
    {
        TheExplosion.SetActive(true);
    }
    public void EndRedAlert()
    {
        redAlert.GetComponent<Animator>().SetBool("Start", false);
    }
}
