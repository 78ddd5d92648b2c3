/*
 * On enable, hides both objects, then shows TheTask when the current task's Level entry is 1 and
 * TheLevel for any other value.
 */
using UnityEngine;

public class FinishedLevelOrTask : MonoBehaviour {
    public GameObject TheLevel, TheTask;
	// Use this for initialization
	void Start () {
	}

    void OnEnable()
    {
        if (TheTask.activeSelf)
            TheTask.SetActive(false);

        if (TheLevel.activeSelf)
            TheLevel.SetActive(false);

        if (StateManager.instanRef.Level[(StateManager.instanRef.TASK)-1] == 1)
            TheTask.SetActive(true);
        else
            TheLevel.SetActive(true);
    }

}
