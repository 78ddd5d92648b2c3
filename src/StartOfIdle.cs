/*
 * On entering its animator state, calls Idle on the LevelsUIManager three parents above the
 * animator, caching it after the first lookup.
 */
using UnityEngine;

public class StartOfIdle : StateMachineBehaviour {
    public LevelsUIManager TheLevelManager;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {

        if (TheLevelManager == null)
        {
            TheLevelManager = animator.transform.parent.transform.parent.transform.parent.gameObject.GetComponent<LevelsUIManager>();
        }

        TheLevelManager.Idle();
    }
}
