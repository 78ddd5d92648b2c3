/*
 * Declares empty visibility callbacks, so becoming visible or invisible does nothing.
 */
using UnityEngine;

public class AngelsSpriteAnimators : MonoBehaviour {

    void OnBecameVisible()
    {
    }
    

    void OnBecameInvisible()
    {
    }
}
