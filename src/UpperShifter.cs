/*
 * A rope grab point. When the Player or an object tagged Angels or Angels2 enters, the Player
 * becomes kinematic with IsStuckRope set. Each frame while it is airborne, the Player is pulled
 * toward this point and the horizontal rope animator swings. An EndStation contact restores
 * physics and sets FinishItRope, which Update uses to clear stuckRop.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class UpperShifter: MonoBehaviour {
	GameObject Dobargy;
	public bool stuckRop;
	 
	  
	 float TheX ;
	 float TheY ;
	 public float Smooth;
	 public bool StartSwing;
	 public GameObject theFather;
	 public Animator anim;
	 public GameObject theParrent;
	// Use this for initialization
	void Start () {
		Dobargy = GameObject.FindGameObjectWithTag("Player");
		// Aligns this point to the Player's height and looks up the animator by tag, so objects
		// tagged Player and ParentRopHorizontal must exist at Start.
		transform.position = new Vector2 (transform.position.x, Dobargy.transform.position.y);Dobargy.GetComponent<MovementController>().FinishItRope = false;
		anim = GameObject.FindGameObjectWithTag("ParentRopHorizontal").GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(stuckRop && !Dobargy.GetComponent<MovementController>().FinishItRope && !Dobargy.GetComponent<MovementController>().IsGround){
			// Both axes must differ, so the pull stops as soon as either coordinate matches
			// exactly.
			if(Dobargy.transform.position.x != gameObject.transform.position.x){
				if(Dobargy.transform.position.y != gameObject.transform.position.y){
					 anim.SetBool("StartSwing",true);
				 // Lerp by deltaTime times Smooth covers a fraction of the gap each frame. For
				 // example, Smooth 5 at 0.02 s moves 10 percent, so a 2 unit gap shrinks to 1.8.
				 TheX = Mathf.Lerp(Dobargy.transform.position.x, gameObject.transform.position.x, Time.deltaTime*Smooth);
				 TheY = Mathf.Lerp(Dobargy.transform.position.y, gameObject.transform.position.y, Time.deltaTime*Smooth);	
					 Dobargy.transform.position = new Vector3 (TheX, TheY, gameObject.transform.position.z);Dobargy.GetComponent<MovementController>().IsStuckRope = true;
				}
			}
		}
		if(Dobargy.GetComponent<MovementController>().FinishItRope){
			stuckRop = false;
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag == "Angels2" || other.gameObject.tag == "Angels" || other.gameObject.tag == "Player"){
			stuckRop = true;
			Dobargy.GetComponent<Rigidbody2D>().isKinematic = true;
			Dobargy.GetComponent<MovementController>().IsStuckRope = true;
			Dobargy.GetComponent<MovementController>().FinishItRope = false;
		}
		if(other.gameObject.tag == "EndStation"){
			stuckRop = false;
			Dobargy.GetComponent<Rigidbody2D>().isKinematic = false;Dobargy.GetComponent<MovementController>().IsStuckRope = false;Dobargy.GetComponent<MovementController>().FinishItRope = true;
		}
	}
	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject.tag == "Angels2" || other.gameObject.tag == "Angels" || other.gameObject.tag == "Player"){
			stuckRop = false;
			Dobargy.GetComponent<MovementController>().FinishItRope = false;
			StartSwing = false;
		}
	}
}
