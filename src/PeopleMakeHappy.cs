/*
 * From each enable, polls every 0.1 s until the player's x exceeds this x minus 13 (at x 50, once
 * the player passes 37). It then sets Start, stops polling and calls Check on the child or woman
 * sounds.
 */
using UnityEngine;

public class PeopleMakeHappy : MonoBehaviour {
    public Animator TheAnim;
    public GameObject TheFather,TheGrandFather;
    public bool Woman;
    public ChildSounds TheChildSounds;
    public ChildSounds TheWomanSounds;

    void Check()
    {
        if(StateManager.instanRef.DobrjyObject.transform.position.x > transform.position.x - 13f)
        {
            TheAnim.SetBool("Start",true);
            CancelInvoke("Check");
            if(!Woman)
            {
                TheChildSounds.Check();
            }
            else
            {
                TheWomanSounds.Check();
            }
        }
    }

    void OnEnable()
    {
        InvokeRepeating("Check",0f,0.1f);
    }

    void OnBecameInvisible()
    {
        // Only when the player is already to the right on leaving view does this clear Start and
        // reset and hide TheFather.
        if(StateManager.instanRef.DobrjyObject.transform.position.x >transform.position.x )
        {
                TheAnim.SetBool("Start",false);
                TheFather.transform.localPosition = Vector3.zero;
                TheFather.transform.gameObject.SetActive(false);
        }
    }
}
