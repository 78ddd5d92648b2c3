/*
 * Resets a barrel each time it is enabled. It hides the explosion and shows the barrel again, so a
 * reused barrel starts unexploded.
 */
using UnityEngine;

public class BarrelOrganizer : MonoBehaviour {

    public GameObject Explosion;
    public GameObject TheBarrel;

    // Use this for initialization
    void Start () {
	
	}

    void OnEnable()
    {
        if(Explosion.activeSelf)
        {
            Explosion.SetActive(false);
        }
        if(!TheBarrel.activeSelf)
        {
            TheBarrel.SetActive(true);
        }
    }
}
