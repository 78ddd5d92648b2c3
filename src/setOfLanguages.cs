/*
 * Keeps the English object visible for English and the Arabic object visible for Arabic or Syrian,
 * hiding the rest. It rechecks every 0.1 seconds.
 */
using UnityEngine;

public class setOfLanguages : MonoBehaviour
{
    public GameObject Eng;
    public GameObject Ara;
    public GameObject Syr;
    void OnEnable()
    {
        // The guard keeps repeated enables from stacking extra repeating calls.
        if (!IsInvoking("Check"))
        {
            InvokeRepeating("Check", 0.0f, 0.1f);
        }
    }
    /// <summary>
    /// Syr is hidden in both branches. Unassigned objects are skipped, and SetActive runs only when
    /// the state actually differs. Any other language string changes nothing.
    /// </summary>
    public void Check()
    {
        if (StateManager.instanRef.CurrentLanguage == "English")
        {
            if (Eng)
            {
                if (Eng.activeSelf == false)
                    Eng.SetActive(true);
            }
            if (Ara)
            {
                if (Ara.activeSelf == true)
                    Ara.SetActive(false);
            }

            if (Syr)
            {
                if (Syr.activeSelf == true)
                    Syr.SetActive(false);
            }
        }
        else if (StateManager.instanRef.CurrentLanguage == "Arabic" || StateManager.instanRef.CurrentLanguage == "Syrian")
        {
            if (Eng)
            {
                if (Eng.activeSelf == true)
                    Eng.SetActive(false);
            }

            if (Ara)
            {
                if (Ara.activeSelf == false)
                    Ara.SetActive(true);
            }
            if (Syr)
            {
                if (Syr.activeSelf == true)
                    Syr.SetActive(false);
            }
        }
    }
}
