/*
 * When the player enters this trigger, clears CanPlay on the player's movement component. A
 * trigger marked NewEnivironment also sets InNewPassengerbool; EnableCanPlay clears both again.
 */
using UnityEngine;

public class DisableCanPlay : MonoBehaviour {
    public bool NewEnivironment;
	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            StateManager.instanRef.DobrjyMovem.CanPlay = false;
            if(NewEnivironment)
            {
                StateManager.instanRef.DobrjyMovem.InNewPassengerbool = true;
            }
        }

    }
}
