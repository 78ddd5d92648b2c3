using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the heart count once at start in the English font, whatever the current language.
/// </summary>
public class HowmanyHeartsInMenu : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<Text>().font = StateManager.instanRef.EngFontStyle;
        gameObject.GetComponent<Text>().text = string.Empty + StateManager.instanRef.Hearts;
    }
    // Update is called once per frame
    void Update()
    {
    }


}
