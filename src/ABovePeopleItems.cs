/*
 * Shows only the item whose one-based position matches StateManager's TaskOfItemsAbovePeople and
 * hides the other nine; Check runs on every enable and needs theItems to hold at least ten
 * entries.
 */
using UnityEngine;

public class ABovePeopleItems : MonoBehaviour
{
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
            else if((i == StateManager.instanRef.TaskOfItemsAbovePeople) && !theItems[i - 1].activeSelf)
            {
                theItems[i - 1].SetActive(true);
            }
        }
    }
}
