/*
 * On each enable, chooses one of two pairs of objects from StateManager's tenth Level entry. When
 * Level[9] equals 4, both FinishedAllTask objects are shown and both DidntFinishTheTasks objects
 * hidden; any other value does the reverse. Each SetActive call is guarded by activeInHierarchy,
 * so an object under an inactive parent reads as inactive and has SetActive(true) called again,
 * which only sets its own flag.
 */
using UnityEngine;

public class AllTasksFinished : MonoBehaviour
{

    //All Tasks
    public GameObject FinishedAllTask1, FinishedAllTask2;
    public GameObject DidntFinishTheTasks1, DidntFinishTheTasks2;


    void OnEnable()
    {
        if (StateManager.instanRef.Level[9] == 4)
        {
            if (!FinishedAllTask1.activeInHierarchy)
            {
                FinishedAllTask1.SetActive(true);
            }
            if (!FinishedAllTask2.activeInHierarchy)
            {
                FinishedAllTask2.SetActive(true);
            }
            if (DidntFinishTheTasks1.activeInHierarchy)
            {
                DidntFinishTheTasks1.SetActive(false);
            }
            if (DidntFinishTheTasks2.activeInHierarchy)
            {
                DidntFinishTheTasks2.SetActive(false);
            }
        }
        else
        {
            if (FinishedAllTask1.activeInHierarchy)
            {
                FinishedAllTask1.SetActive(false);
            }
            if (FinishedAllTask2.activeInHierarchy)
            {
                FinishedAllTask2.SetActive(false);
            }
            if (!DidntFinishTheTasks1.activeInHierarchy)
            {
                DidntFinishTheTasks1.SetActive(true);
            }
            if (!DidntFinishTheTasks2.activeInHierarchy)
            {
                DidntFinishTheTasks2.SetActive(true);
            }
        }
    }

}
