/*
 * A time pickup: on Player entry it adds 10 seconds to TimerSeconds, updates the instantiator's
 * timer, and plays the pickup animations and sound. It shows the after-mission effect at its own
 * position. Then it parks itself at local origin and cancels the pending disable on
 * disableTimerItemss.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Timer : MonoBehaviour {
	public GameObject father;
	public TasksInstantiate TheTaskInstantiator;
	public Animator LightThatIGetAnim;
	public Animator AnimatorUI1;
	public Animator AnimatorUI2;
	public GameObject TheAfterExtraMission;
	public Animator TheAfterExtraMissionAnim;
	public ObstacleSpriteLayer TheAfterExtraMissionLayer;
	public DisableTimerItems disableTimerItemss;
	// Use this for initialization
	void Start () {
		
	}
  
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player"){
			LightThatIGetAnim.SetTrigger("Start");
			StateManager.instanRef.TheListOfSounds.ExtraMissionAudio.Play ();
			StateManager.instanRef.TimerSeconds = StateManager.instanRef.TimerSeconds+10;
			TheTaskInstantiator.TheTimer();
				 AnimatorUI1.SetTrigger("Start");
				if(!AnimatorUI2.enabled){
			AnimatorUI2.enabled = true;
				}
				// AnimatorUI2 is enabled only for the effect; DisableTheAnimator switches it off 3
				// seconds later. A second pickup within that time schedules another disable.
				Invoke ("DisableTheAnimator", 3f);
			AnimatorUI2.SetTrigger("Start");
				if(!TheAfterExtraMission.activeSelf){
					TheAfterExtraMission.SetActive(true);
				}
			TheAfterExtraMissionAnim.SetTrigger("Start");
			TheAfterExtraMission.transform.position = transform.position;
			TheAfterExtraMissionLayer.Check();
			transform.localPosition = Vector3.zero;
			disableTimerItemss.CancelTheInvoke();
		}
	}
	void DisableTheAnimator(){
		AnimatorUI2.enabled = false;
	}
	/// <summary>
	/// An item passed off screen, left of the Player, takes the same park-and-cancel path as
	/// Disable.
	/// </summary>
	void OnBecameInvisible(){
		if (StateManager.instanRef.DobrjyObject.transform.position.x>gameObject.transform.position.x) {
			Disable ();
		}
	}
	public void Disable(){
	
		transform.localPosition = Vector3.zero;
		disableTimerItemss.CancelTheInvoke();
	}
}
