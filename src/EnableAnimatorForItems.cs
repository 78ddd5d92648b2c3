/*
 * Attaches the shared item and shadow animator controllers from StateManager's list when this
 * object becomes visible to a camera, and removes them when it leaves view.
 */
using UnityEngine;

public class EnableAnimatorForItems : MonoBehaviour {

	public Animator TheItemAnim, TheShadowAnim;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Either animator may be unassigned; a null one is skipped so the other still gets its
	/// controller.
	/// </summary>
	void OnBecameVisible(){
		if (TheItemAnim != null) {
						TheItemAnim.runtimeAnimatorController = StateManager.instanRef.TheListOfAnimators.TheItems.runtimeAnimatorController;
				}
		if (TheShadowAnim != null) {
			
			TheShadowAnim.runtimeAnimatorController = StateManager.instanRef.TheListOfAnimators.TheItemShadow.   runtimeAnimatorController;
		}
		}

	void OnBecameInvisible(){

		if (TheItemAnim != null) {
			
			TheItemAnim.runtimeAnimatorController = null;

		}

		if (TheShadowAnim != null) {
			
			TheShadowAnim.runtimeAnimatorController = null;
		}
	}
}
