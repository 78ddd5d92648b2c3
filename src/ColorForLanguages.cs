/*
 * Highlights the label of the current language with the main color and gives the other two the
 * secondary color.
 */
using UnityEngine;

public class ColorForLanguages : MonoBehaviour
{

    void Start()
    {
        ColorVoid();
    }

    /// <summary>
    /// It repaints every frame, so the highlight follows language changes made by other scripts
    /// without any extra call.
    /// </summary>
    void Update()
    {
        ColorVoid();
    }

    /// <summary>
    /// If CurrentLanguage matches none of the three strings, all labels keep their current colors.
    /// </summary>
    void ColorVoid()
    {
        if (StateManager.instanRef.CurrentLanguage == "English")
        {
            EnglishLabel.GetComponent<UnityEngine.UI.Text>().color = theMainColor;
            arabicLabel.GetComponent<UnityEngine.UI.Text>().color = SecColor;
            SyrianLabel.GetComponent<UnityEngine.UI.Text>().color = SecColor;
        }
        else if (StateManager.instanRef.CurrentLanguage == "Arabic")
        {
            arabicLabel.GetComponent<UnityEngine.UI.Text>().color = theMainColor;
            EnglishLabel.GetComponent<UnityEngine.UI.Text>().color = SecColor;
            SyrianLabel.GetComponent<UnityEngine.UI.Text>().color = SecColor;
        }
        else if (StateManager.instanRef.CurrentLanguage == "Syrian")
        {
            SyrianLabel.GetComponent<UnityEngine.UI.Text>().color = theMainColor;
            EnglishLabel.GetComponent<UnityEngine.UI.Text>().color = SecColor;
            arabicLabel.GetComponent<UnityEngine.UI.Text>().color = SecColor;
        }
    }

    public GameObject EnglishLabel;
    public GameObject arabicLabel;
    public GameObject SyrianLabel;
    public Color theMainColor;
    public Color SecColor;
}
