/*
 * After 0.45 seconds, calls StateManager's Load and then loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class SplashSceneFun : MonoBehaviour {


	// Use this for initialization
	void Start () {
		                     
		 Invoke("NewScene",0.45f);
	
	}


	public void NewScene()
	{
			StateManager .instanRef.Load ();
        Application.LoadLevel(1);

	}
	
}
