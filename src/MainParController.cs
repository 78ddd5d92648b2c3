/*
 * Holds inspector-set arrays of objects, animators and PowerBar components and has no behaviour of
 * its own.
 */
using UnityEngine;

public class MainParController : MonoBehaviour {

	public GameObject[] Sons;
    public GameObject[] Sons2;
    public GameObject[] Sons3;
    public Animator[] SonsAnims;
    public PowerBar[] SonsPowerBars;
}
