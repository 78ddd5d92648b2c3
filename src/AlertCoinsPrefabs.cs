/*
 * Turns a group of coins on and off with this object. On enable, each coin Animator gets the
 * shared coin controller from StateManager, and each AngelCollect starts calling Check about every
 * 0.0166 s. On disable, both steps are undone. DisableChanging leaves the controllers as they are.
 */
using UnityEngine;

public class AlertCoinsPrefabs : MonoBehaviour
{
    public AngelCollect[] Coins;
    public Animator[] CoinsAnim;
    public bool DisableChanging;
    private void OnEnable()
    {
        if(!DisableChanging)
        {
            foreach(Animator an in CoinsAnim )
            {
                an.runtimeAnimatorController = StateManager.instanRef.TheListOfAnimators.Coins.runtimeAnimatorController;
            }
        }
        foreach (AngelCollect anngel in Coins)
        {
            anngel.InvokeRepeating("Check", 0, 0.0166f);
        }
    }
    private void OnDisable()
    {
        if(!DisableChanging)
        {
            foreach (Animator an in CoinsAnim)
            {
                // Clearing the controller stops the animator until the next enable assigns one
                // again.
                an.runtimeAnimatorController = null;
            }
        }
        foreach (AngelCollect anngel in Coins)
        {
            if (anngel.IsInvoking("Check"))
            {
                anngel.CancelInvoke("Check");
            }
        }
    }
}
