using UnityEngine;

/// <summary>
/// The scene's animators whose controllers pooled coins and items copy, handed to StateManager in
/// Awake.
/// </summary>
public class ListOfAnimators : MonoBehaviour {
	public Animator Coins, CoinsNewAnimation, TheItems, TheItemShadow;

	void Awake () {
		StateManager.instanRef.TheListOfAnimators = this;
	}
}
