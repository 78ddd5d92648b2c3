/*
 * Swaps scenery when the player enters this trigger. It turns Enable on and Disable off, each only
 * if assigned and not already in the target state.
 */
using UnityEngine;

public class BuildingsEnablerDisabler : MonoBehaviour {
    public GameObject Enable;
    public GameObject Disable;
	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter(Collider other)
    {
       if(other.gameObject.tag == "Player")
        {
            if(Enable != null && !Enable.activeInHierarchy)
            {
                Enable.SetActive (true);
            }
            if(Disable != null && Disable.activeInHierarchy)
            {
                Disable.SetActive (false);
            }
        }
    }
}
