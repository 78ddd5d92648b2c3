/*
 * Bounces the Player off a pillow. On entry it stops the body, snaps it to the pillow, starts the
 * pillow jump coroutine and, about one frame later, applies the launch force and sound. On exit it
 * zeroes speed, marks the player between levels and re-arms Trigger.
 */
using UnityEngine;

public class PillowJump : MonoBehaviour {
	
	public float XForce;
	public float YForce;
	public bool Trigger;
	public GameObject pilloSprite;
	public GameObject pilloSprite2;
	public GameObject SoundForPillow;
	// Use this for initialization
	void Start () {
		Trigger = true;
		SoundForPillow = GameObject.FindGameObjectWithTag("SoundForNteta");
	}
	void OnEnable() {
		Trigger = true;
	}
	void Check() {
		// Only 80 percent of YForce is applied vertically, so YForce 1000 gives an upward push of
		// 800.
		StateManager.instanRef.DobrjyRigid.AddForce(new Vector3(XForce,YForce*.8f,0));
				 StateManager.instanRef.DobrjyAnim.SetBool("PillowBool",true);
		SoundForPillow.GetComponent<AudioSource>().Play();
	}
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player" && Trigger){
				if(pilloSprite.gameObject != null){
				pilloSprite.GetComponent<Animator>().SetTrigger("Start");
				}
			StateManager.instanRef.DobrjyRigid.velocity = Vector3.zero;
			StateManager.instanRef.DobrjyObject.transform.position = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);
			StateManager.instanRef.DobrjyMovem.StartCoroutine("JumpStateForPillow");
			 // At 60 fps, 0.016 s is about one frame, so the force lands after the velocity has
			 // been zeroed and the position set.
			 Invoke("Check",0.016f);
			Trigger = false;
		}
	}
	void OnTriggerExit(Collider other) {
		if(other.gameObject.tag == "Player" && !Trigger){
			StateManager.instanRef.DobrjyAnim.SetBool("PillowBool",true);
			StateManager.instanRef.currentSpeed = 0;
			StateManager.instanRef.DobrjyMovem.SpeedOffset= 0;
			Trigger = true;
            StateManager.instanRef.DobrjyMovem.BetweenLevels = true;
        }
	}
}
