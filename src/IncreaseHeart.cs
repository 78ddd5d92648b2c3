/*
 * Adds a set number of hearts to the shared state and can fire another animator's Gain trigger.
 */
using UnityEngine;

public class IncreaseHeart : MonoBehaviour
{

    public int HeartsToIncrese;

    public Animator TheOtherAnim;
    public void HeartGaining()
    {
        StateManager.instanRef.Hearts += HeartsToIncrese;
    }
    public void AnimHeartGaining() {
        TheOtherAnim.SetTrigger("Gain");
    }
}
