/*
 * Each time this object is enabled, sets TimerDisableCounting on the assigned TasksInstantiate.
 */
using UnityEngine;

public class OnEnableTimerDisable : MonoBehaviour
{

    public TasksInstantiate TheTasks;
    
    void Start()
    {
        
    }

    void OnEnable()
    {
        TheTasks.TimerDisableCounting = true;
    }
}
