/*
 * Shows the TimeToAppear value from the shared state as a padded "HH:MM:SS" text, or nothing once
 * TaskFinishSyria is set. A coroutine recomputes the parts every second, and Update copies them
 * into the Text.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class TimeShow : MonoBehaviour
{
    string Timeer;


    int TheHoure;
    int TheMinute;
    int TheSecond;

    string TheHoureString;
    string TheMinuteString;
    string TheSecondString;

    void Start()
    {
        gui = gameObject.GetComponent<Text>();

        // Only English swaps the font. Other languages keep the font set on the Text.
        if (StateManager.instanRef.CurrentLanguage == "English")
        {
            gui.font = EnglishStyleFont;
        }
        StartCoroutine("Timerr");
    }

    /// <summary>
    /// Each call starts a further refresh chain alongside any that are already running.
    /// </summary>
    void OnBecameVisible()
    {
        StartCoroutine("Timerr");
    }

    /// <summary>
    /// Hours are Hour plus 24 when Day is 2 and just Hour when Day is 1. Any other day keeps the
    /// previous hours. Each part is padded to two digits: Day 2, Hour 3, Minute 5, Second 9 gives
    /// "27:05:09". The wait uses scaled time, so it stalls while the time scale is 0.
    /// </summary>
    IEnumerator Timerr()
    {

        if (StateManager.instanRef.TimeToAppear.Day == 2)
        {
            TheHoure = 24 + StateManager.instanRef.TimeToAppear.Hour;
        }
        if (StateManager.instanRef.TimeToAppear.Day == 1)
        {

            TheHoure = StateManager.instanRef.TimeToAppear.Hour;
        }

        //And the remaining minutes
        TheMinute = StateManager.instanRef.TimeToAppear.Minute;
        TheSecond = StateManager.instanRef.TimeToAppear.Second;

            if (TheMinute.ToString().Length <= 1)
        {
            TheMinuteString = TheMinute.ToString().PadLeft(2, '0');

        }
        else if (TheMinute.ToString().Length > 1)
        {
            TheMinuteString = TheMinute.ToString();
        }
        //now again for seconds
        if (TheSecond.ToString().Length <= 1)
        {
            TheSecondString = TheSecond.ToString().PadLeft(2, '0');

        }
        if (TheSecond.ToString().Length > 1)
        {
            TheSecondString = TheSecond.ToString();
        }

        if (TheHoure.ToString().Length <= 1)
        {
            TheHoureString = TheHoure.ToString().PadLeft(2, '0');

        }
        else if (TheHoure.ToString().Length > 1)
        {
            TheHoureString = TheHoure.ToString();
        }



        yield return new WaitForSeconds(1);

        // The coroutine restarts itself, which makes the refresh repeat indefinitely.
        StartCoroutine("Timerr");
    }
    /// <summary>
    /// The text is set before Timeer is rebuilt, so the display shows the value built in the
    /// previous frame.
    /// </summary>
    void Update()
    {
        gui.text = Timeer;

        if (StateManager.instanRef.TaskFinishSyria == true)
        {
            Timeer = string.Empty;
        }

        else if (StateManager.instanRef.TaskFinishSyria == false)
        {
            Timeer = " " + TheHoureString + ":" + TheMinuteString + ":" + TheSecondString;
        }
    }
    private Text gui;
    public Font EnglishStyleFont;
}
