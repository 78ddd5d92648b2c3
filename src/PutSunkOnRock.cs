/*
 * From each enable, polls every 0.1 s until the player's x exceeds this x minus 8. It then places
 * theHelpedChilde 1 unit higher and 0.84 lower in z, shows it, hides DisableTheChildePnBoat and
 * stops polling.
 */
using UnityEngine;

public class PutSunkOnRock : MonoBehaviour {

    public GameObject theHelpedChilde,DisableTheChildePnBoat;
	
    void Check()
    {
        if(StateManager.instanRef.DobrjyObject.transform.position.x > transform.position.x - 8f)
        {
            theHelpedChilde.transform.position = new Vector3(transform.position.x,transform.position.y + 1f,transform.position.z - 0.84f);
            theHelpedChilde.SetActive(true);
            DisableTheChildePnBoat.SetActive(false);
            CancelInvoke("Check");
        }
    }

    void OnEnable()
    {
        InvokeRepeating("Check",0f,0.1f);
    }
}
