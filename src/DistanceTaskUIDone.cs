/*
 * On enable in the menu, shows the distance target rounded to whole metres; during play, while the
 * current task's Level entry is 1, the label tracks the distance covered instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceTaskUIDone : MonoBehaviour
{

    public Text gui;

    void OnEnable()
    {
        if (StateManager.instanRef.PlayMenueState == "Menue")
        {
            // F0 rounds, so a target of 152.6 prints as "153 m".
            if (gui.text != (string.Empty + StateManager.instanRef.floatDistanceAmountExtraMission().ToString("F0") + " m"))
            {
                gui.text = (string.Empty + StateManager.instanRef.floatDistanceAmountExtraMission().ToString("F0") + " m");
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        if ((StateManager.instanRef.PlayMenueState == "Play") 
            &&
            (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 1))
        {
            // F1 keeps one decimal, so 12.34 shows as "12.3 m".
            string TheFloat = StateManager.instanRef.DistanceDone.ToString("F1");
            if (gui.text != (string.Empty + TheFloat + " m"))
            {
                gui.text = (string.Empty + TheFloat + " m");
            }
        }
    }
}
