/*
 * Start and both visibility callbacks are empty, so this component performs no work.
 */
using UnityEngine;

public class AnimatorEnabler : MonoBehaviour
{
        // Use this for initialization
        void Start()
        {

        }

         void OnBecameVisible()
        {
        }

        void OnBecameInvisible()
        {
        }
    }
