/*
 * Handles a lethal drop. A player entering the trigger while able to die is marked dead, the
 * shared loss sequence starts and Falling is set, after which Update drags the player toward
 * SonPositionToDye every frame. When StateManager reports a continue or protection, Update instead
 * lifts the player to SonPositionToRelive's height and clears Falling. OnDisable clears the flags
 * so the object starts fresh when enabled again.
 */
using UnityEngine;

public class MonoObstacleFallingDown : MonoBehaviour {

	public bool Fall;
	public Vector3 VectorDeffernce;
	public GameObject SonPositionToDye;
	public GameObject SonPositionToRelive;
	public bool Falling;
	public Animator anim;
	public bool animationPlayed;

	// Use this for initialization
	void Start () {
	
	}

	void OnDisable()
	{
		if(animationPlayed)
		{
			animationPlayed=false;

		}
		if(Fall)
		{
			Fall=false;

		}
		if(Falling)
		{
			Falling=false;
		}
	}


	// Update is called once per frame
	void Update () {

		if(StateManager.instanRef.ContinuePlaying || StateManager.instanRef.Power_bool_Protect )
		{
			if(Falling)
			{
				StateManager.instanRef.DobrjyObject.transform.position=new Vector3(StateManager.instanRef.DobrjyObject.transform.position.x,SonPositionToRelive.transform.position.y,StateManager.instanRef.DobrjyObject.transform.position.z);
				Falling=false;
			}else if(StateManager.instanRef.DobrjyMovem.IsStuck && StateManager.instanRef.ContinuePlaying){
				StateManager.instanRef.ContinuePlaying=false;

			}




		}else{


			if(Falling)
			{
				if(StateManager.instanRef.DobrjyMovem.RoadPlacement==1  ){
					VectorDeffernce=new Vector3(SonPositionToDye.transform.position.x,SonPositionToDye.transform.position.y,SonPositionToDye.transform.position.z)-StateManager.instanRef.DobrjyObject.transform.position;

					// Each frame covers a fraction of the remaining gap, with x at 4×deltaTime and
					// y and z at 3×. At 60 fps a 10-unit x gap shrinks by about 0.67, so the
					// approach slows as it nears.
					StateManager.instanRef.DobrjyObject.transform.position+=new Vector3(VectorDeffernce.x*Time.deltaTime*4,VectorDeffernce.y*Time.deltaTime*3,VectorDeffernce.z*Time.deltaTime*3);

				}else if(StateManager.instanRef.DobrjyMovem.RoadPlacement==2 ||StateManager.instanRef.DobrjyMovem.RoadPlacement==3 ){
					// Lanes 2 and 3 aim 16 units below the dye point and close x faster (7×) than
					// y and z (2×). Other lane values move nothing but still zero the velocity.
					VectorDeffernce=new Vector3(SonPositionToDye.transform.position.x,SonPositionToDye.transform.position.y-16f,SonPositionToDye.transform.position.z)-StateManager.instanRef.DobrjyObject.transform.position;
					StateManager.instanRef.DobrjyObject.transform.position+=new Vector3(VectorDeffernce.x*Time.deltaTime*7,VectorDeffernce.y*Time.deltaTime*2,VectorDeffernce.z*Time.deltaTime*2);
				}

				// Cleared every frame so the rigidbody's own motion does not add to the manual
				// movement.
				StateManager.instanRef.DobrjyRigid.velocity=Vector3.zero;

			}
			
		}
		
	}

	void OnTriggerEnter(Collider other)
	{
		// Ignored while the player is stuck, already dead, continuing or protected, so a dead
		// player cannot set this off again.
		if(other.gameObject.tag=="Player" && !StateManager.instanRef.DobrjyMovem.IsStuck && !StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.DobrjyMovem.IsDead && !StateManager.instanRef.Power_bool_Protect){
			animationPlayed=true;
			StateManager.instanRef.DobrjyMovem.IsDead=true;
			StateManager.instanRef.DobrjyMovem.IsStuckRope=false;
			StateManager.instanRef.MinusOne.GetComponent<Animator>().SetTrigger("Start");
			Fall=true;
			Falling=true;
			StateManager.instanRef.DobrjyMovem.LosesDown();
			StateManager.instanRef.FallDoWnState=true;
			StateManager.instanRef.StartCoroutine ("LoseCounter");
			StateManager.instanRef.TheListOfSounds.LosingSound.Play();

			// With the player's collider off, no other trigger reacts to the player during the
			// fall.
			StateManager.instanRef.DobrjyCollider.enabled=false;
		}
	}
}
