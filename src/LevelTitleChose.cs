/*
 * Shows exactly one of five title objects, the one for the highest unlocked level, each time the
 * object is enabled.
 */
using UnityEngine;

public class LevelTitleChose : MonoBehaviour
{

    public GameObject Level1;
    public GameObject Level2;
    public GameObject Level3;
    public GameObject Level4;
    public GameObject Level5;

    void OnEnable()
    {
        Check();
    }
    /// <summary>
    /// First every title is hidden. Then the unlock flags are tested from Mummy downward, so the
    /// highest unlocked level wins. Level1 shows when all four are locked.
    /// </summary>
    public void Check()
    {
        if (Level1.activeInHierarchy)
        {
            Level1.SetActive(false);
        }
        if (Level2.activeInHierarchy)
        {
            Level2.SetActive(false);

        }
        if (Level3.activeInHierarchy)
        {
            Level3.SetActive(false);
        }
        if (Level4.activeInHierarchy)
        {
            Level4.SetActive(false);
        }
        if (Level5.activeInHierarchy)
        {
            Level5.SetActive(false);
        }

        if (StateManager.instanRef.MummyLocked == false)
        {
            Level5.SetActive(true);

        }
        else if (StateManager.instanRef.EgyptLocked == false)
        {
            Level4.SetActive(true);

        }
        else if (StateManager.instanRef.WaterLocked == false)
        {
            Level3.SetActive(true);
        }
        else if (StateManager.instanRef.OldDamasLocked == false)
        {
            Level2.SetActive(true);
        }
        else
        {
            Level1.SetActive(true);
        }
    }
}
