/*
 * Sets the lock flags of the four later levels from one inspector flag, so every level up to the
 * chosen one ends up unlocked.
 */
using UnityEngine;

public class LevelChoserPlay : MonoBehaviour {

    public bool Damas;
    public bool OldDamas;
    public bool Water;
    public bool Egypt;
    public bool Mummy;


    void Start()
    {
    
    }

    /// <summary>
    /// Flags are tested in the order Damas, OldDamas, Water, Egypt, Mummy, and the first true one
    /// wins. For example, with Water true, OldDamas and Water are unlocked while Egypt and Mummy
    /// stay locked. If no flag is true, nothing changes.
    /// </summary>
    public void Check()
    {
        if (Damas == true)
        {
            StateManager.instanRef.OldDamasLocked = true;
            StateManager.instanRef.WaterLocked = true;
            StateManager.instanRef.EgyptLocked = true;
            StateManager.instanRef.MummyLocked = true;
        }
        else if (OldDamas == true)
        {
            StateManager.instanRef.OldDamasLocked = false;
            StateManager.instanRef.WaterLocked = true;
            StateManager.instanRef.EgyptLocked = true;
            StateManager.instanRef.MummyLocked = true;
        }
        else if (Water == true)
        {
            StateManager.instanRef.OldDamasLocked = false;
            StateManager.instanRef.WaterLocked = false;
            StateManager.instanRef.EgyptLocked = true;
            StateManager.instanRef.MummyLocked = true;
        }


        else if (Egypt == true)
        {
            StateManager.instanRef.OldDamasLocked = false;
            StateManager.instanRef.WaterLocked = false;
            StateManager.instanRef.EgyptLocked = false;
            StateManager.instanRef.MummyLocked = true;
        }
        else if (Mummy == true)
        {
            StateManager.instanRef.OldDamasLocked = false;
            StateManager.instanRef.WaterLocked = false;
            StateManager.instanRef.EgyptLocked = false;
            StateManager.instanRef.MummyLocked = false;
        }
    }
}
