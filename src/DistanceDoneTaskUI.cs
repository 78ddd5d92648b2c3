/*
 * Each frame, copies StateManager's DistanceDone into the label using default number formatting,
 * writing only when the text would change.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceDoneTaskUI : MonoBehaviour
{

    public Text gui;

    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

        if (gui.text != (string.Empty + StateManager.instanRef.DistanceDone))
        {
            gui.text = (string.Empty + StateManager.instanRef.DistanceDone);
        }
    }
}
