/*
 * When DoUWantgoDownFromUp is set, this holds the Parent animator at Down and fires StartDown
 * once, on the first Player contact after each enable.
 */
using UnityEngine;

public class AmoodTrigger : MonoBehaviour {
	public bool DoUWantgoDownFromUp;
	public GameObject Parent;
	bool trigger;
	// Use this for initialization
	void Start () {
		Check();
	}
	void OnEnable() {
		Check();
	}
	/// <summary>
	/// Start and OnEnable both call this, so each reuse of the object re-arms trigger.
	/// </summary>
	void Check() {
		trigger = true;
		if(DoUWantgoDownFromUp){
			Parent.GetComponent<Animator>().SetBool("Down",true);
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag == "Player" && trigger && DoUWantgoDownFromUp){
			trigger = false;
			Parent.GetComponent<Animator>().SetTrigger("StartDown");
		}
	}
}
