/*
 * Reacts only when the player's animator has SwitchMode exactly 1. The first such contact per
 * enable runs the player's splash Check, shows the explosion and hides the bomb; trig blocks
 * repeats until the next enable.
 */
using UnityEngine;

public class ExplosionWaterBomb : MonoBehaviour {
    public GameObject Explosion;
    public GameObject TheBarrel;
    private bool trig;

    void OnEnable()
    {
        trig = true;
    }


    // Update is called once per frame
    void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
       
        if(other.gameObject.tag == "Player" && trig && StateManager.instanRef.DobrjyAnim.GetFloat("SwitchMode") == 1)
        {
            trig = false;
            StateManager.instanRef.DobrjyMovem.theSplach.Check();
            Explosion.SetActive(true);
            TheBarrel.SetActive(false);
        }

    }
}
