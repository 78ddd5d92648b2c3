/*
 * When the barrel comes into view, fires its Seen trigger and sets Start on the RedAlert Animator;
 * EndRedAlert later clears that flag.
 */
using UnityEngine;

public class BarrelInitiate : MonoBehaviour {
    public Animator anim;
    public GameObject redAlert;

    void Start () {
        redAlert = GameObject.FindGameObjectWithTag("RedAlert");
	}

    void OnBecameVisible()
    {
        anim.SetTrigger("Seen");
        redAlert.GetComponent<Animator>().SetBool("Start", true);
    }
}
