/*
 * Fires Start when this obstacle comes into view and Disable when it leaves view. Playback speed
 * rises with LevelHard, from 1 at 2X to 1.3 at 8X. Any other value leaves the speed unchanged.
 */
using UnityEngine;

public class BackSlideObstacleAnimator : MonoBehaviour {
    public Animator anim;
    void OnBecameVisible()
    {
        if(StateManager.instanRef.LevelHard == "2X")
        {
            anim.speed = 1;
        }
        else if(StateManager.instanRef.LevelHard == "4X")
        {
            anim.speed = 1.1f;
        }
        else if(StateManager.instanRef.LevelHard == "6X")
        {
            anim.speed = 1.2f;
        }
        else if (StateManager.instanRef.LevelHard == "8X")
        {
            anim.speed = 1.3f;
        }
        
        anim.SetTrigger("Start");
    }
    void OnBecameInvisible()
    {
        anim.SetTrigger("Disable");
    }
}
