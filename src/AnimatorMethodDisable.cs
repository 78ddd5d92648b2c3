/*
 * Disable uses Invoke to switch off the assigned Animator two seconds later.
 */
using UnityEngine;

public class AnimatorMethodDisable : MonoBehaviour {

    public Animator theAnim;
	// Use this for initialization
	void Start () {
		
	}
	
	public void Disable () {
        Invoke("Disableit",2f);
	}

    void Disableit()
    {
        theAnim.enabled = false;
    }
}
