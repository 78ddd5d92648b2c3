/*
 * Each frame, mirrors StateManager's CoinsForMission2 into the Text label, writing only when the
 * formatted number differs from what is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsDoneTaskUI : MonoBehaviour {

    public Text gui;

    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {

        if (gui.text != (string.Empty + StateManager.instanRef.CoinsForMission2))
        {
            gui.text = (string.Empty + StateManager.instanRef.CoinsForMission2);
        }
    }
}
