/*
 * Shows the extra mission's distance target with an "m" suffix: once on enable while
 * PlayMenueState is "Menue", and each frame during "Play" while the current task's Level entry is
 * 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceTaskUI : MonoBehaviour
{

    public Text gui;


    void OnEnable()
    {
        if (StateManager.instanRef.PlayMenueState == "Menue")
        {
            if (gui.text != (string.Empty + StateManager.instanRef.floatDistanceAmountExtraMission() + "m"))
            {
                gui.text = (string.Empty + StateManager.instanRef.floatDistanceAmountExtraMission() + "m");
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        if ((StateManager.instanRef.PlayMenueState == "Play") 
            &&
            (StateManager.instanRef.Level[(StateManager.instanRef.TASK)-1] == 1))
        {
            if (gui.text != (string.Empty + StateManager.instanRef.floatDistanceAmountExtraMission() + "m"))
            {
                gui.text = (string.Empty + StateManager.instanRef.floatDistanceAmountExtraMission() + "m");
            }
        }
    }
}
