using UnityEngine;
using GooglePlayGames;
using UnityEngine.UI;

public class TestcLOUDsIGNING : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    
	// Update is called once per frame
	void Update () {
	    // Needs an Image on the same object. The Image is visible only while the player is signed
	    // in.
	    if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated)
        {
            this.gameObject.GetComponent<Image>().enabled = true;
        }
        else
        {
            this.gameObject.GetComponent<Image>().enabled = false;
        }
	}
}
