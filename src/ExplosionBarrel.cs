/*
 * On the first player contact after each enable, shows the explosion and hides the barrel. trig
 * blocks further contacts until the object is enabled again.
 */
using UnityEngine;

public class ExplosionBarrel : MonoBehaviour {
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
       
        if(other.gameObject.tag == "Player" && trig)
        {
            trig = false;
            Explosion.SetActive(true);
            TheBarrel.SetActive(false);
        }

    }
}
