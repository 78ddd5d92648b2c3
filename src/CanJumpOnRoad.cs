using UnityEngine;

/// <summary>
/// Methods are meant for animation events that toggle rope jumping and camera follow.
/// </summary>
public class CanJumpOnRoad : MonoBehaviour {
	public GameObject Dobargy;
	// Use this for initialization
	void Start () {
		Dobargy = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void canjumpOnrope(){
		Dobargy.GetComponent<MovementController>().CanJumpOnRope = true;
	}
	public void canTjumpOnrope(){
		Dobargy.GetComponent<MovementController>().CanJumpOnRope = false;
	}
	public void CameraStopInX(){
		StateManager.instanRef.CameraStopInX = true;
	}
}
