using UnityEngine;
using System.Collections;

/// <summary>
/// The runner: reads the player's touches, runs along x on its Rigidbody, changes lanes, jumps,
/// slides, and keeps the state the obstacle, stuck, wall and rope scripts share.
/// Touches: a vertical swipe moves one lane up (away from the camera) or down; a tap on the right
/// half of the screen jumps (the jump panel) and on the left half slides (the slide panel).
/// </summary>
public class MovementController : MonoBehaviour
{
	// velocityForCam reaches the runner through this.
	public static MovementController movem;

	public Animator anim;
	public Collider cCollider;
	public GameObject TheCameraObject;
	public CheckForBatenaj BatenajChecker;
	public WaterSplash theSplach;

	// Ground check: a ray of groundRadius down from the feet (groundCheck) against every layer but
	// the runner's own (14 running, 23 while a sticky spot holds him).
	public Transform groundCheck;
	public LayerMask whatIsGround = ~((1 << 14) | (1 << 23));
	public float groundRadius = 0.5f;

	public int maxSpeed = 12;
	public int SpeedOffset;
	public float acceleration = 8f;
	public float jumpSpeed = 12f;
	public float highJumpSpeed = 16f;
	public float wallJumpSpeed = 8f;
	public float hitBackSpeed = 6f;
	public float laneSpeed = 25f;
	public float slideTime = 0.8f;
	public float relivingTime = 3f;

	// Lane 1..3; lane 2 is z 0 and the others lie 5.056 toward or away from the camera.
	public int RoadPlacement = 2;
	public string state = "Null";
	public string theWall = "";

	public bool IsDead, IsGround, HittenState, Hitable, JumpStraight, IsDoubleJump;
	public bool CanPlay, DisabledJump, DisabledSlide, DisabledRoadUp, DisabledRoadDown, CantSlide;
	public bool IsStuck, IsStuckWall, IsStuckWallDown, IsStuckWallNew, IsStuckWallNewStart, IsStuckPush, IsStuckPillow;
	public bool IsStuckRope, IsStuckRopeHor, IsStuckRopeHorizontal, CanJumpOnRope;
	public bool FinishIt, FinishItRope, FinishItRopeHor, FinishPushWall;
	public bool GoToLeft, GoToRight, GoingStraight, fallingSlowly, ConstantSpeed, BetweenLevels;
	public bool FallFront, FallBackWard, InNewPassengerbool, NewRelivingForCam;

	private Rigidbody rigid;
	private Vector2 touchStart;
	private bool swiped;

	void Awake()
	{
		movem = this;
		anim = GetComponent<Animator>();
		cCollider = GetComponent<Collider>();
		rigid = GetComponent<Rigidbody>();
	}

	void Start()
	{
		anim.SetFloat("SwitchMode", 1);
	}

	void Update()
	{
		ReadTouches();
		anim.SetBool("Played", StateManager.instanRef.Played);
		anim.SetBool("GoingUp", !IsGround && rigid.velocity.y > 0.1f);
		anim.SetBool("GoingDown", !IsGround && rigid.velocity.y < -0.1f);
		anim.SetBool("Stuck", IsStuck);
		anim.SetBool("stuckRope", IsStuckRope);
	}

	void FixedUpdate()
	{
		IsGround = groundRadius > 0 && Physics.Raycast(groundCheck.position, Vector3.down, groundRadius, whatIsGround);
		if (IsGround && rigid.velocity.y <= 0)
		{
			// Landed: the jump, double jump and wall leap are over.
			state = "Null";
			IsDoubleJump = false;
			JumpStraight = false;
			GoToLeft = false;
			GoToRight = false;
		}
		if (rigid.isKinematic || IsDead)
		{
			return;
		}
		if (!StateManager.instanRef.Played)
		{
			StateManager.instanRef.currentSpeed = 0;
		}
		else if (!ConstantSpeed)
		{
			StateManager.instanRef.currentSpeed = Mathf.MoveTowards(StateManager.instanRef.currentSpeed, maxSpeed + SpeedOffset, acceleration * Time.fixedDeltaTime);
		}
		Vector3 velocity = rigid.velocity;
		if (GoToLeft)
		{
			velocity.x = -wallJumpSpeed;
		}
		else if (GoToRight)
		{
			velocity.x = wallJumpSpeed;
		}
		else if (!HittenState && !IsStuckPillow)
		{
			velocity.x = StateManager.instanRef.currentSpeed;
		}
		velocity.z = Mathf.Clamp(((RoadPlacement - 2) * 5.056f - transform.position.z) / Time.fixedDeltaTime, -laneSpeed, laneSpeed);
		if (fallingSlowly && velocity.y < -2)
		{
			velocity.y = -2;
		}
		if (IsStuck)
		{
			velocity = Vector3.zero;
		}
		rigid.velocity = velocity;

		// Distance in the units of the distance mission (TasksInstantiate counts velocity.x * 0.07).
		if (StateManager.instanRef.Played && velocity.x > 0)
		{
			StateManager.instanRef.NewDistance += velocity.x * 0.07f * Time.fixedDeltaTime;
			if (StateManager.instanRef.NewDistance > StateManager.instanRef.HighScore)
			{
				StateManager.instanRef.HighScore = StateManager.instanRef.NewDistance;
				StateManager.instanRef.HighScoreBool = true;
			}
		}
	}

	void ReadTouches()
	{
		if (Input.touchCount == 0 || !CanPlay || IsDead || Time.timeScale == 0)
		{
			return;
		}
		Touch touch = Input.GetTouch(0);
		if (touch.phase == TouchPhase.Began)
		{
			touchStart = touch.position;
			swiped = false;
			return;
		}
		if (swiped || (touch.phase != TouchPhase.Moved && touch.phase != TouchPhase.Ended))
		{
			return;
		}
		Vector2 move = touch.position - touchStart;
		if (Mathf.Abs(move.y) > Screen.height * 0.05f && Mathf.Abs(move.y) > Mathf.Abs(move.x))
		{
			swiped = true;
			if (move.y > 0)
			{
				RoadUp();
			}
			else
			{
				RoadDown();
			}
		}
		else if (touch.phase == TouchPhase.Ended)
		{
			if (touch.position.x > Screen.width / 2f)
			{
				Jump();
			}
			else
			{
				Slide();
			}
		}
	}

	// The tutorial slows time to 0.001 until the asked gesture is made.
	void GestureDone()
	{
		if (Time.timeScale == 0.001f)
		{
			Time.timeScale = 1;
		}
	}

	void RoadUp()
	{
		if (DisabledRoadUp || StateManager.instanRef.StuckInGenenral || RoadPlacement >= 3)
		{
			return;
		}
		RoadPlacement++;
		GestureDone();
	}

	void RoadDown()
	{
		if (DisabledRoadDown || StateManager.instanRef.StuckInGenenral || RoadPlacement <= 1)
		{
			return;
		}
		RoadPlacement--;
		GestureDone();
	}

	void Jump()
	{
		if (DisabledJump)
		{
			return;
		}
		if (IsStuck)
		{
			// Leaves a sticky spot; StuckScript gives the ground radius back through ResetTheRadius.
			FinishIt = true;
			IsStuck = false;
			gameObject.layer = 14;
			cCollider.isTrigger = false;
			Launch(jumpSpeed);
		}
		else if (IsStuckRope || IsStuckRopeHorizontal)
		{
			if (!CanJumpOnRope)
			{
				return;
			}
			FinishItRope = true;
			transform.parent = null;
			rigid.isKinematic = false;
			Launch(jumpSpeed);
		}
		else if (IsStuckRopeHor)
		{
			FinishItRopeHor = true;
		}
		else if (IsStuckWall)
		{
			// Leaps off the wall toward the opposite one.
			GoToLeft = theWall != "Left";
			GoToRight = theWall == "Left";
			IsStuckWall = false;
			JumpStraight = false;
			rigid.drag = 0.5f;
			anim.SetBool("WalLJump", true);
			Launch(jumpSpeed);
		}
		else if (IsStuckWallDown || IsStuckPush)
		{
			// Pushing a wall: the jump goes straight up along it.
			FinishPushWall = true;
			JumpStraight = true;
			Launch(jumpSpeed);
		}
		else if (IsGround && rigid.velocity.y <= 0.1f)
		{
			Launch(StateManager.instanRef.Power_bool_HighJump ? highJumpSpeed : jumpSpeed);
		}
		else if (StateManager.instanRef.Power_bool_DoubleJump && !IsDoubleJump)
		{
			IsDoubleJump = true;
			Launch(jumpSpeed);
		}
		else
		{
			return;
		}
		GestureDone();
	}

	void Launch(float speed)
	{
		state = "Jump";
		rigid.velocity = new Vector3(rigid.velocity.x, speed, rigid.velocity.z);
	}

	void Slide()
	{
		if (DisabledSlide || CantSlide || !IsGround || StateManager.instanRef.StuckInGenenral)
		{
			return;
		}
		CancelInvoke("MakeRepeatedNotSliding");
		CancelInvoke("MakeRepeatedSliding");
		InvokeRepeating("MakeRepeatedSliding", 0, 0.02f);
		GestureDone();
	}

	// SwitchMode 0 is the slide (low obstacles pass over it), 1 the run; the slide eases down,
	// holds for slideTime, then eases back.
	void MakeRepeatedSliding()
	{
		float mode = Mathf.Max(0, anim.GetFloat("SwitchMode") - 0.25f);
		anim.SetFloat("SwitchMode", mode);
		if (mode == 0)
		{
			CancelInvoke("MakeRepeatedSliding");
			InvokeRepeating("MakeRepeatedNotSliding", slideTime, 0.02f);
		}
	}

	void MakeRepeatedNotSliding()
	{
		float mode = Mathf.Min(1, anim.GetFloat("SwitchMode") + 0.25f);
		anim.SetFloat("SwitchMode", mode);
		if (mode == 1)
		{
			CancelInvoke("MakeRepeatedNotSliding");
		}
	}

	void ResetTheRadius()
	{
		groundRadius = 0.5f;
		FinishIt = false;
	}

	public void Hitten()
	{
		HittenState = true;
		StateManager.instanRef.currentSpeed = 0;
		rigid.velocity = new Vector3(-hitBackSpeed, rigid.velocity.y, rigid.velocity.z);
		CancelInvoke("HittenOver");
		Invoke("HittenOver", 0.5f);
	}

	void HittenOver()
	{
		if (!IsDead)
		{
			HittenState = false;
		}
	}

	// The deaths: the caller starts StateManager's LoseCounter.
	void Lose()
	{
		IsDead = true;
		HittenState = true;
		StateManager.instanRef.currentSpeed = 0;
		StateManager.instanRef.ZoomForDeath = true;
		rigid.velocity = new Vector3(0, rigid.velocity.y, 0);
	}

	public void LosesBack()
	{
		FallBackWard = true;
		Lose();
	}

	public void LosesFront()
	{
		FallFront = true;
		Lose();
	}

	public void LosesDown()
	{
		Lose();
	}

	public void LosesHawenJump()
	{
		Lose();
	}

	public void LosesMummy()
	{
		anim.SetBool("FallMummy", true);
		Lose();
	}

	public void LossesFire()
	{
		anim.SetBool("FallFire", true);
		Lose();
	}

	public void LossesRock()
	{
		Lose();
	}

	public void LossesRockHorizontal()
	{
		Lose();
	}

	void Revive()
	{
		IsDead = false;
		HittenState = false;
		FallFront = false;
		FallBackWard = false;
		anim.SetBool("FallMummy", false);
		anim.SetBool("FallFire", false);
		anim.SetFloat("SwitchMode", 1);
		cCollider.enabled = true;
		StateManager.instanRef.ZoomForDeath = false;
	}

	// Continue after a loss: the hole or obstacle puts him on its revive lane while ContinuePlaying
	// is on; the first back hit afterwards only knocks him back.
	public void reliving()
	{
		Revive();
		Hitable = true;
		NewRelivingForCam = true;
		Grace();
	}

	// After times up: no loss to undo, only the safe start.
	public void relivingLite1()
	{
		Grace();
	}

	public void ReplayTheLevel()
	{
		CancelInvoke();
		Revive();
		rigid.velocity = Vector3.zero;
		StateManager.instanRef.currentSpeed = 0;
	}

	void Grace()
	{
		StateManager.instanRef.ContinuePlaying = true;
		CancelInvoke("GraceOver");
		Invoke("GraceOver", relivingTime);
	}

	void GraceOver()
	{
		StateManager.instanRef.ContinuePlaying = false;
	}

	// Started by the step-won panel; the run goes on safely once the cloud transition gives time back.
	IEnumerator AfterLevelWon()
	{
		while (Time.timeScale != 1)
		{
			yield return null;
		}
		Grace();
	}

	// Started by a pillow: its push carries him (no running speed) until he lands or something catches him.
	IEnumerator JumpStateForPillow()
	{
		IsStuckPillow = true;
		state = "Jump";
		yield return new WaitForSeconds(0.2f);
		while (IsStuckPillow && !IsGround)
		{
			yield return null;
		}
		IsStuckPillow = false;
		anim.SetBool("PillowBool", false);
	}

	public void CheckForWiningMission1()
	{
		if (!StateManager.instanRef.Mission1Finished[StateManager.instanRef.TASK - 1])
		{
			StateManager.instanRef.TheTaskItem.FinishedMission1();
		}
	}

	public void CheckForWiningMission2()
	{
		StateManager.instanRef.TheTaskItem.FinishedMission2();
	}

	public void WaterJumpWoodFun()
	{
		Launch(jumpSpeed);
	}

	public void JumpFromTheRightWall()
	{
		state = "Null";
		GoToLeft = true;
		rigid.velocity = new Vector3(-wallJumpSpeed, jumpSpeed, rigid.velocity.z);
	}
}
