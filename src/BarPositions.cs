/*
 * Tracks which of four shared slot flags are taken by writing Check1 to Check4 on the StateManager
 * singleton. Each activate method sets one flag; each deactivate method clears one and then hides
 * theOuterBar.
 */
using UnityEngine;

public class BarPositions : MonoBehaviour {

    public GameObject theOuterBar;

	void Start ()
	{
        DIsableTheFather();
	}

    public void activatePos1()
    {
      StateManager.instanRef.Check1 =true;
    }

    public void activatePos2()
    {
        StateManager.instanRef.Check2 = true;
    }

    public void activatePos3()
    {
        StateManager.instanRef.Check3 = true;
    }
    public void activatePos4()
    {
        StateManager.instanRef.Check4 = true;
    }

    public void DeactivatePos1()
    {
        StateManager.instanRef.Check1 = false;
        DIsableTheFather();
    }

    public void DeactivatePos2()
    {
        StateManager.instanRef.Check2 = false;
        DIsableTheFather();
    }
    public void DeactivatePos3()
    {
        StateManager.instanRef.Check3 = false;
        DIsableTheFather();
    }
    public void DeactivatePos4()
    {
        StateManager.instanRef.Check4 = false;
        DIsableTheFather();
    }
    /// <summary>
    /// Hides theOuterBar only if the object itself is active. Start and every deactivate call come
    /// here, so the bar begins hidden.
    /// </summary>
    public void DIsableTheFather()
    {
        if (theOuterBar.activeSelf)
        {
            theOuterBar.SetActive(false);
        }
    }
}
