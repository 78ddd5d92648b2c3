/*
 * Drives a 2D camera body forward and computes a smoothed vertical target toward the CameraTarget.
 * FixedUpdate sets the x velocity to 12 each physics step while keeping the current y. Update
 * copies the current speed from StateManager and then runs TrackPlayer.
 */
using UnityEngine;

public class velocityForCam : MonoBehaviour {

	public Vector2 maxXAndY;
	public Vector2 minXAndY;
	public bool checkcheck;
	public Transform cameraTarget;
	public float xMargin = 1f;
	public float yMarginUp = 0.06f;
	public float yMarginDown = 0.1f;
	float yMarginUpFloat;
	public float xSmooth = 10f;
	public float ySmooth = 10f;
	public GameObject Dobarjy;
	public float cameraSpeed;
	bool isground;

	GameObject Dobrjy;
	public float speedy;



	public float ratio;
	
	void Start () {
		Dobrjy = GameObject.FindGameObjectWithTag("Player");
		speedy = Dobrjy.GetComponent<Rigidbody2D>().velocity.x;
	}
	
	 /// <summary>
	 /// Awake runs before Start, so cameraTarget is found by tag here, while the player is looked
	 /// up by tag only in Start.
	 /// </summary>
	 void Awake(){
		cameraTarget = GameObject.FindGameObjectWithTag("CameraTarget").transform;
		isground = Dobarjy.GetComponent<MovementController>().IsGround;
	}

	bool CheckXMargin(){
		return Mathf.Abs(transform.position.x - cameraTarget.position.x) > xMargin;
	}

	bool CheckIsGround(){
		return MovementController.movem.IsGround;
	}

	bool CheckYMarginUp(){
		return transform.position.y - cameraTarget.position.y < -yMarginUp;
	}

	bool CheckYMarginSuperUp(){
		return transform.position.y - cameraTarget.position.y < -4;
	}

	bool CheckYMarginDown(){
		return transform.position.y - cameraTarget.position.y > -yMarginDown;
	}

	void FixedUpdate(){

		GetComponent<Rigidbody2D>().velocity = new Vector2(12, GetComponent<Rigidbody2D>().velocity.y);


	}



	void Update () {
					speedy = StateManager.instanRef.currentSpeed;

		TrackPlayer();

	
	}


	void TrackPlayer(){
		float targetX = transform.position.x;
		float targetY = transform.position.y;

				// With the default margins, every offset passes one of the two checks. The down
				// check holds when the camera is above the target or less than 0.1 below it; the
				// up check holds when it is more than 0.06 below.
				if(CheckYMarginDown() || CheckYMarginUp()){ 
			// For example, ySmooth 10 with a fixed step of 0.02 gives a factor of 0.2, which moves
			// 20 percent of the gap.
			targetY = Mathf.Lerp(transform.position.y,cameraTarget.position.y, ySmooth  * Time.fixedDeltaTime);

						}
		
		targetY = Mathf.Clamp(targetY ,minXAndY.y,maxXAndY.y);

	}


}
