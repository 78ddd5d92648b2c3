/*
 * A state machine behaviour whose per-frame state update hook does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class TheSwitcher : StateMachineBehaviour {
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

    }
}
