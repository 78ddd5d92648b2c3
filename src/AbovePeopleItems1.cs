/*
 * Runs the same selection on each enable: Check walks slots 1 to 10 and keeps only theItems[n-1]
 * active, where n equals TaskOfItemsAbovePeople, so a value outside 1..10 hides all ten.
 */
using UnityEngine;

public class AbovePeopleItems1 : MonoBehaviour {
    public GameObject[] theItems;
    void OnEnable()
    {
        Check();
    }

    public void Check()
    {
        for (int i = 1; i <= 10; i++)
        {
            if ((i != StateManager.instanRef.TaskOfItemsAbovePeople) && theItems[i - 1].activeSelf)
            {
                theItems[i - 1].SetActive(false);
            }
            else if ((i == StateManager.instanRef.TaskOfItemsAbovePeople) && !theItems[i - 1].activeSelf)
            {
                theItems[i - 1].SetActive(true);
            }
        }
    }
}
