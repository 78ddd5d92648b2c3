/*
 * Loads the coin animation only while it is needed. On coming into view with no controller, the
 * coin gets the shared one and Start1 or Start2 at even odds. On leaving view, it drops the
 * controller only if the player is already past it in x.
 */
using UnityEngine;

public class CoinsNewAnimation : MonoBehaviour {
    public Animator TheAnim;

    void OnBecameInvisible()
    {
        if (StateManager.instanRef.DobrjyObject.transform.position.x > transform.position.x)
        {
            TheAnim.runtimeAnimatorController = null;
        }
    }

    void OnBecameVisible()
    {
        if (TheAnim.runtimeAnimatorController ==null)
        {
			TheAnim.runtimeAnimatorController = StateManager.instanRef.TheListOfAnimators.CoinsNewAnimation.runtimeAnimatorController;
			if (Random.value > 0.5f) 
			{
				TheAnim.SetTrigger ("Start1");
			} 
			else 
			{
				TheAnim.SetTrigger ("Start2");
			}
		}
    }
}
