/*
 * Each frame, shows the extra mission's coin target as "/" plus the number, so 25 becomes "/25",
 * rewriting only on change.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsTargetTaskUI : MonoBehaviour
{

    public Text gui;

    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {

        if (gui.text != ("/" + StateManager.instanRef.intCoinsAmountExtraMission()))
        {
            gui.text = ("/" + StateManager.instanRef.intCoinsAmountExtraMission());
        }
    }
}
