/*
 * Drives a group of coins by whether a camera sees this renderer. On becoming visible, each coin
 * Animator gets the shared coin controller and a Reset trigger, and each AngelCollect starts
 * calling Check about 60 times a second. On becoming invisible, the controllers are cleared and
 * the polling stops.
 */
using UnityEngine;

public class AlertTheCoins : MonoBehaviour {
    public AngelCollect[] Coins;
    public Animator[] CoinsAnim;
    // Use this for initialization
    void Start () {
		
	}
    void OnEnable()
    {
        
    }
    void OnBecameVisible()
    {

        foreach (Animator an in CoinsAnim)
        {
            an.runtimeAnimatorController = StateManager.instanRef.TheListOfAnimators.Coins.runtimeAnimatorController;
            an.SetTrigger("Reset");
        }
        foreach (AngelCollect anngel in Coins)
        {
            anngel.InvokeRepeating("Check", 0, 0.0166f);
        }
    }
    private void OnBecameInvisible()
    {
        foreach (Animator an in CoinsAnim)
        {
            an.runtimeAnimatorController = null;
        }
        foreach (AngelCollect anngel in Coins)
        {
            anngel.CancelInvoke("Check");
        }
    }
}
