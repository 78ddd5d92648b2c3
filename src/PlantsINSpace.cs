using UnityEngine;

/// <summary>
/// Plays the plant animation on each player contact, without limit.
/// </summary>
public class PlantsINSpace : MonoBehaviour {
	public Animator anim;
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player"){
			anim.SetTrigger("Start");
		}	
	}
}
