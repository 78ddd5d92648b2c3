/*
 * When the player enters this trigger, enables whichever of the icon and let's-play animators are
 * assigned and sets their Playing flag. It then turns CanPlay back on and clears
 * InNewPassengerbool, undoing DisableCanPlay.
 */
using UnityEngine;

public class EnableCanPlay : MonoBehaviour {
    public Animator TheIconAnimator;
    public Animator LetsPlayAnimator;
	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if(TheIconAnimator != null)
            {
                TheIconAnimator.enabled = true;
                TheIconAnimator.SetBool("Playing", true);
            }
            if (LetsPlayAnimator != null)
            {
                LetsPlayAnimator.enabled = true;
                LetsPlayAnimator.SetBool("Playing", true);
            }
            
            // Runs even when neither animator is assigned, so this trigger alone restores control.
            StateManager.instanRef.DobrjyMovem.CanPlay = true;
            if (StateManager.instanRef.DobrjyMovem.InNewPassengerbool)
            {
                StateManager.instanRef.DobrjyMovem.InNewPassengerbool = false;
            }
        }

    }
}
