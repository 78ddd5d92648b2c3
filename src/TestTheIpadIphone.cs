/*
 * When trigger is set, clears it and logs a device label based on substrings of TheWord, so each
 * trigger gives exactly one check.
 */
using UnityEngine;

public class TestTheIpadIphone : MonoBehaviour
{
    public bool trigger = false;
    public string TheWord;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (trigger)
        {
            trigger = false;
            if (TheWord.Contains("Ipad"))
            {
                Debug.Log("Ipad");
                // The ordinal, case-sensitive Contains calls give these results: "Ipad10" logs
                // Ipad1/2, "Ipad" alone logs Ipad4, and "iPad" logs iPhone.
                if (TheWord.Contains("Ipad1") || TheWord.Contains("Ipad2"))
                {
                    Debug.Log("Ipad1/2");
                }
                else if (TheWord.Contains("Ipad3"))
                {
                    Debug.Log("Ipad3");
                }
                else
                {
                    Debug.Log("Ipad4");
                }
            }
            else
            {
                Debug.Log("iPhone");
            }
        }
    }
}
