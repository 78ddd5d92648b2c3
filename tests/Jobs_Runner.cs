/*
 * Tests the runner's play rules by building a scene around a MovementController with Runner, then
 * advancing frames through Until, TapJump and Swipe and checking StateManager.instanRef and the
 * player's rigidbody. Each test calls Fresh.World() and then Runner. Runner's optional callback
 * adds the obstacles, pits, rope, walls or pillow to the same build before the run is started. Pos
 * and Rigid read the player through the shared StateManager, so they only work after Runner has
 * registered him. Seven of the ten tests end by requiring Debug.errors to be empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Jobs_Runner
{
	// The run as the main scene holds it: the player (tag "Player", layer 14) with its feet check, a
	// long road, the camera following him, the lose panel and buttons, the minus-one popup and the
	// sounds, registered into StateManager as ButtonsFunctions / ButtonsFunctionInplay do; the run
	// started (Played, "Play", CanPlay). road: from/to pairs of the road pieces (default -10 to 390).
	static MovementController Runner(Action more = null, params float[] road)
	{
		// Assigned inside the build callback and dereferenced after Build returns, so Runner
		// relies on Build having run the callback by then.
		MovementController movem = null;
		// With no pairs given, the road is a single piece from x -10 to 390.
		if (road.Length == 0) road = new float[] { -10, 390 };
		StandIn.Build(() => {
			// Each pair becomes one road box whose top face lies at y 0 (center -0.5, height 1).
			// Example: the pair (-10, 30) gives center x 10 and width 40. Pairs that don't meet
			// leave gaps, which is how Job16 opens holes at 30–40 and 70–80. The loop reads i + 1,
			// so the list needs an even count.
			for (int i = 0; i < road.Length; i += 2)
				Box("Road", new Vector3((road[i] + road[i + 1]) / 2, -0.5f, 0), new Vector3(road[i + 1] - road[i], 1, 20), false);
			movem = Scenes.Runner(new Vector3(0, 1, 0), false, -0.9f);
			// Layer 14 is the player's normal layer; Job19's sticky spot moves him to 23, and the
			// test expects 14 back once he jumps free.
			movem.gameObject.layer = 14;
			// The camera starts 6 behind, 5 up and 20 out from the player; Job42 checks that
			// SmoothFollow keeps the x gap at -6 and the height at 5.
			movem.TheCameraObject = Scenes.Camera(new Vector3(-6, 5, -20));
			movem.TheCameraObject.AddComponent<SmoothFollow>();
			Scenes.LoseFlow();
			Scenes.Sounds();
			// Extras are created inside the same build, so they exist alongside the player before
			// the run's flags are set below.
			if (more != null) more();
		});
		// The three flags are set only after the build has finished, so the scene is complete
		// before the run starts.
		StateManager.instanRef.Played = true;
		StateManager.instanRef.PlayMenueState = "Play";
		movem.CanPlay = true;
		return movem;
	}

	/// <summary>
	/// Builds an axis-aligned box collider centered at center; trigger decides whether it blocks
	/// the player or only reports overlaps.
	/// </summary>
	static GameObject Box(string name, Vector3 center, Vector3 size, bool trigger)
	{
		GameObject go = new GameObject(name);
		go.transform.position = center;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return go;
	}

	static T Trigger<T>(Vector3 center, Vector3 size) where T : Component
	{
		// The trigger object is named after the component type, and the component is returned so
		// the caller can fill in its fields.
		return Box(typeof(T).Name, center, size, true).AddComponent<T>();
	}

	static bool Until(Func<bool> done, float seconds = 10)
	{
		// t advances by 0.02 per StandIn.Step, so the default 10 seconds allows at most 500 steps.
		// The loop stops early once done() holds.
		for (float t = 0; t < seconds && !done(); t += 0.02f) StandIn.Step();
		// Re-checks after the loop, so the result is true only if the condition holds at that
		// moment. With seconds 0, nothing is stepped.
		return done();
	}

	/// <summary>
	/// Both read through StateManager.instanRef, so they return the runner that Runner registered.
	/// </summary>
	static Vector3 Pos { get { return StateManager.instanRef.DobrjyObject.transform.position; } }
	static Rigidbody Rigid { get { return StateManager.instanRef.DobrjyRigid; } }

	// A tap on the right half of the screen jumps; the jump is made in the second frame.
	static void TapJump() { StandIn.Tap(new Vector2(1000, 360)); StandIn.Step(); StandIn.Step(); }

	/// <summary>
	/// Starts at (640, 360) and drags by dy; in the tests a positive dy raises RoadPlacement and a
	/// negative one lowers it. The 0.06 s afterwards lets the gesture be handled.
	/// </summary>
	static void Swipe(float dy) { StandIn.Swipe(new Vector2(640, 360), new Vector2(640, 360 + dy)); StandIn.Run(0.06f); }

	[Fact]
	public void Job15_ObstacleHitKillsAndStartsTheLoseFlow()
	{
		Fresh.World();
		MovementController movem = Runner(() => {
			// Roles by x: 20 is passed under the shield, 40 kills, 52 falls inside the grace time
			// after reliving, and 100 is the first hit after grace.
			foreach (float x in new float[] { 20, 40, 52, 100 })
				Trigger<FullObstacleFallingBack>(new Vector3(x, 1, 0), new Vector3(1, 2, 3));
		});
		StateManager s = StateManager.instanRef;
		AudioSource hit = s.TheListOfSounds.HitByObstacles;
		// A shield lets him run through.
		s.Power_bool_Protect = true;
		Assert.True(Until(() => Pos.x > 25));
		Assert.False(movem.IsDead);

		s.Power_bool_Protect = false;
		Assert.True(Until(() => movem.IsDead));
		// Gives the fall-back movement time to finish, so the runner comes to rest just before the
		// x 40 obstacle.
		StandIn.Run(2);
		Assert.True(movem.FallBackWard);
		Assert.InRange(Pos.x, 38, 40);
		Assert.Equal(1, hit.plays);
		Assert.Contains("Start", s.MinusOne.GetComponent<Animator>().triggers);
		Assert.Equal(1, s.ObstacleTrigSound.GetComponent<AudioSource>().plays);
		Assert.True(s.LoseObstacleCounterPanel.activeSelf);
		Assert.False(s.PauseButton.activeSelf);
		Assert.False(s.TaskyButton.GetComponent<Button>().interactable);
		// The lose panel freezes the game. The test sets timeScale back itself and calls reliving,
		// which is what the continue button is taken to do.
		Assert.Equal(0, Time.timeScale);

		// The continue button: time back, the runner revived with a grace time that spares him.
		Time.timeScale = 1;
		movem.reliving();
		// The 3 s limit keeps the check inside the grace time while he passes the obstacle at 52;
		// the hit count stays at 1.
		Assert.True(Until(() => Pos.x > 54, 3));
		Assert.False(movem.IsDead);
		Assert.Equal(1, hit.plays);

		// After the grace time the first hit only knocks him back.
		Assert.True(Until(() => hit.plays == 2));
		Assert.False(s.ContinuePlaying);
		Assert.False(movem.IsDead);
		Assert.True(movem.HittenState);
		Assert.False(movem.Hitable);
		Assert.Equal(1, Handheld.vibrations);
		StandIn.Run(0.2f);
		Assert.True(Rigid.velocity.x < 0);
		Assert.Empty(Debug.errors);
	}

	static ObstacleFallingDown Pit(float x, float reviveZ)
	{
		// The trigger fills the road gap below road level. Example: Pit(35, 0) spans x 30–40,
		// matching the gap Job16 leaves between 30 and 40.
		ObstacleFallingDown pit = Trigger<ObstacleFallingDown>(new Vector3(x, -1.75f, 0), new Vector3(10, 2.5f, 20));
		// The bridge fills the gap at road height; the shield test shows it carrying the runner,
		// and the revive test shows it closing the pit after a continue.
		pit.SonCollider = Box("Bridge", new Vector3(x, -0.5f, 0), new Vector3(10, 1, 20), false);
		pit.SonPositionToDye = new GameObject("Dye");
		// The point 6 below the road that the falling runner is expected to drop toward; Job16
		// checks y < -3.
		pit.SonPositionToDye.transform.position = new Vector3(x, -6, 0);
		pit.SonPositionToRelive = new GameObject("Relive");
		// The revive point is 9 past the pit's center at running height. Example: Pit(75, 5.056f)
		// gives (84, 1, 5.056), which the test reads back as x 84 in lane 3.
		pit.SonPositionToRelive.transform.position = new Vector3(x + 9, 1, reviveZ);
		return pit;
	}

	[Fact]
	public void Job16_FallIntoAGap()
	{
		Fresh.World();
		MovementController movem = Runner(() => {
			// The pit at 35 is crossed under the shield, and the one at 75 kills. The road pairs
			// leave gaps exactly under both pits.
			Pit(35, 0);
			Pit(75, 5.056f);
		}, -10, 30, 40, 70, 80, 390);
		StateManager s = StateManager.instanRef;
		// With a shield the pit's bridge is up and he runs over it.
		s.Power_bool_Protect = true;
		Assert.True(Until(() => Pos.x > 45));
		Assert.False(movem.IsDead);
		Assert.InRange(Pos.y, 0.9f, 1.1f);

		s.Power_bool_Protect = false;
		Assert.True(Until(() => movem.IsDead));
		StandIn.Run(2);
		Assert.True(s.FallDoWnState);
		Assert.True(Pos.y < -3);
		Assert.Equal(1, s.TheListOfSounds.LosingSound.plays);
		Assert.Contains("Start", s.MinusOne.GetComponent<Animator>().triggers);
		Assert.True(s.LoseObstacleCounterPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);

		// A continue puts him on the revive point's lane and he runs on over the closed pit.
		Time.timeScale = 1;
		movem.reliving();
		StandIn.Step();
		// The revive point's z of 5.056 is the depth of lane 3 (Job07 shows lane 1 at -5.056).
		Assert.Equal(3, movem.RoadPlacement);
		Assert.Equal(84, Pos.x, 0);
		StandIn.Run(2);
		Assert.False(movem.IsDead);
		Assert.True(Pos.x > 90);
		Assert.InRange(Pos.y, 0.9f, 1.1f);
		Assert.Equal(5.056f, Pos.z, 2);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job18_RopeHoldsTheRunnerUntilAJump()
	{
		Fresh.World();
		StuckRop rope = null;
		MovementController movem = Runner(() => {
			// The trigger spans x 18.5–21.5 and y 1.5–4.5. The runner reaches it while running,
			// without a jump.
			rope = Trigger<StuckRop>(new Vector3(20, 3, 0), new Vector3(3, 3, 3));
			rope.anim = rope.gameObject.AddComponent<Animator>();
			rope.gameObject.AddComponent<CanJumpOnRoad>();
			rope.PosHere = rope.transform;
		});
		StateManager s = StateManager.instanRef;
		Assert.True(Until(() => movem.IsStuckRope));
		StandIn.Run(1);
		// While held, the runner is parented to the rope, made kinematic and pinned at x 19.19, y
		// 3. The camera is given the rope's own position of (20, 3).
		Assert.Equal(rope.transform, s.DobrjyObject.transform.parent);
		Assert.True(Rigid.isKinematic);
		Assert.Equal(new Vector3(19.19f, 3, 0), Pos);
		Assert.True(rope.anim.GetBool("StartSwing"));
		Assert.True(s.StuckInGenenral);
		Assert.Equal(new Vector2(20, 3), s.PosForCameraInRope);

		// No jump off until the swing's animation event allows it.
		TapJump();
		StandIn.Run(0.5f);
		Assert.True(movem.IsStuckRope);
		Assert.Equal(new Vector3(19.19f, 3, 0), Pos);
		// Taken to stand for the swing's animation event. Only after it does the next tap release
		// him.
		rope.GetComponent<CanJumpOnRoad>().canjumpOnrope();
		TapJump();
		// The release undoes every part of the hold at once: parent, kinematic flag and swing
		// bool. StuckInGenenral clears within a second.
		Assert.False(movem.IsStuckRope);
		Assert.Null(s.DobrjyObject.transform.parent);
		Assert.False(Rigid.isKinematic);
		Assert.False(rope.anim.GetBool("StartSwing"));
		Assert.True(Until(() => !s.StuckInGenenral, 1));
		Assert.False(movem.FinishItRope);
		Assert.False(movem.CanJumpOnRope);
		Assert.True(Until(() => movem.IsGround && Pos.x > 30));
		Assert.False(movem.IsStuckRope);
		Assert.Empty(Debug.errors);
	}

	static WallStuck Wall(float x, string side, float holdX)
	{
		// The tall trigger spans y 3–20 at the wall's x. The Yshifter's x is where a hanging
		// runner is held, just inside the wall.
		WallStuck wall = Trigger<WallStuck>(new Vector3(x, 11.5f, 0), new Vector3(1, 17, 3));
		wall.TheWall = side;
		wall.Yshifter = new GameObject("Yshifter");
		wall.Yshifter.transform.position = new Vector3(holdX, 0, 0);
		return wall;
	}

	[Fact]
	public void Job19_WallJumpBetweenTwoWalls()
	{
		Fresh.World();
		MovementController movem = Runner(() => {
			// The two walls face each other 6 apart. The runner hangs at 14.8 on the left wall and
			// at 19.2 on the right.
			Wall(14, "Left", 14.8f);
			Wall(20, "Right", 19.2f);
		});
		StateManager s = StateManager.instanRef;
		Animator anim = s.DobrjyAnim;
		// A left wall lets a runner going right pass; the right wall catches him in the air.
		Assert.True(Until(() => Pos.x > 9));
		// The jump is made once he is past x 9, so he is in the air when he reaches the right wall
		// at 20.
		TapJump();
		Assert.True(Until(() => movem.IsStuckWall, 2));
		StandIn.Run(0.3f);
		Assert.Equal("Right", movem.theWall);
		Assert.True(anim.GetBool("RightWallHanging"));
		Assert.Equal(19.2f, Pos.x);
		// Hanging on a wall zeroes both maxSpeed and the shared currentSpeed.
		Assert.Equal(0, movem.maxSpeed);
		Assert.Equal(0, s.currentSpeed);
		Assert.True(s.StuckInGenenral);

		// A jump leaps to the left wall, which holds him, and from there back to the right.
		TapJump();
		Assert.True(movem.GoToLeft);
		Assert.True(anim.GetBool("WalLJump"));
		Assert.True(Until(() => movem.IsStuckWall, 1));
		StandIn.Step();
		Assert.Equal("Left", movem.theWall);
		Assert.Equal(14.8f, Pos.x);
		Assert.False(anim.GetBool("WalLJump"));
		TapJump();
		Assert.True(movem.GoToRight);
		Assert.True(anim.GetBool("WalLJump"));
		// The 0.1 s is enough to leave the left wall; by then he is between the walls at x 15–18
		// and no longer counted as stuck.
		StandIn.Run(0.1f);
		// Leaving the left wall ends the wall jump's animation.
		Assert.False(anim.GetBool("WalLJump"));
		Assert.False(movem.IsStuckWall);
		Assert.False(anim.GetBool("LeftWallHanging"));
		Assert.False(s.StuckInGenenral);
		Assert.InRange(Pos.x, 15, 18);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job19_RuleEachWallWalkStartsAtTheSameDepth()
	{
		Fresh.World();
		WallWalkingTrigger walk = null;
		Runner(() => {
			walk = Trigger<WallWalkingTrigger>(new Vector3(30, 1, 0), new Vector3(4, 4, 3));
			walk.MainPos = new GameObject("MainPos");
			walk.TheManagger = walk.gameObject.AddComponent<WallWalkingManager>();
			walk.TheMud = walk.gameObject.AddComponent<ParticleSystem>();
		});
		// Two identical entries, each followed by a move back to x 0, so the second entry starts
		// fresh. If an entry moved MainPos, the second pass would see a different depth than the
		// first.
		for (int i = 0; i < 2; i++)
		{
			StateManager.instanRef.DobrjyObject.transform.position = new Vector3(30, 1, 0);
			StandIn.Step();
			Assert.Equal(0, walk.MainPos.transform.position.z, 3);
			// On entering the walk the runner is set to depth -0.3 each time.
			Assert.Equal(-0.3f, Pos.z, 3);
			StateManager.instanRef.DobrjyObject.transform.position = new Vector3(0, 1, 0);
			StandIn.Step();
		}
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job19_RuleStickySpotAndPillow()
	{
		Fresh.World();
		PillowJump pillow = null;
		MovementController movem = Runner(() => {
			// The sticky spot spans x 18.5–20.5 and y 5.5–8.5, so it is only reached from a jump.
			Trigger<StuckScript>(new Vector3(19.5f, 7, 0), new Vector3(2, 3, 3));
			pillow = Trigger<PillowJump>(new Vector3(80, 1, 0), new Vector3(1, 1, 3));
			pillow.XForce = 300;
			pillow.YForce = 750;
			pillow.pilloSprite = new GameObject("Pillow");
			pillow.pilloSprite.AddComponent<Animator>();
			GameObject sound = new GameObject("SoundForNteta");
			sound.tag = "SoundForNteta";
			sound.AddComponent<AudioSource>();
		});
		StateManager s = StateManager.instanRef;
		// The sticky spot holds a runner who jumps into it, whatever he does, until he jumps again.
		Assert.True(Until(() => Pos.x > 9));
		TapJump();
		Assert.True(Until(() => movem.IsStuck, 2));
		StandIn.Run(1);
		Assert.InRange(Pos.x, 19.3f, 19.7f);
		Assert.InRange(Pos.y, 6.8f, 7.2f);
		// While held, the runner is on layer 23 with a trigger collider and a ground radius of 0,
		// so nothing makes him count as grounded.
		Assert.Equal(23, s.DobrjyObject.layer);
		Assert.True(movem.cCollider.isTrigger);
		Assert.Equal(0, movem.groundRadius);
		// The swipe changes his lane number but, per the position checks, does not free him.
		Swipe(200);
		Assert.Equal(2, movem.RoadPlacement);
		TapJump();
		Assert.False(movem.IsStuck);
		Assert.True(movem.FinishIt);
		Assert.Equal(14, s.DobrjyObject.layer);
		Assert.False(movem.cCollider.isTrigger);
		StandIn.Run(1);
		// The ground radius returns to 0.5 one second after the release, and FinishIt is cleared
		// by then.
		Assert.Equal(0.5f, movem.groundRadius);
		Assert.False(movem.FinishIt);
		Assert.False(s.StuckInGenenral);
		Assert.True(Until(() => movem.IsGround));
		Assert.False(movem.IsStuck);

		// The pillow throws him up and on at its own push; the run's speed starts again from 0.
		Assert.True(Until(() => movem.IsStuckPillow));
		Assert.True(Until(() => Pos.y > 5, 1));
		Assert.True(s.DobrjyAnim.GetBool("PillowBool"));
		Assert.True(movem.BetweenLevels);
		// The pillow finds its sound by the "SoundForNteta" tag, which is why that object is
		// tagged rather than assigned.
		Assert.Equal(1, GameObject.FindGameObjectWithTag("SoundForNteta").GetComponent<AudioSource>().plays);
		Assert.Equal(6, Rigid.velocity.x, 1);
		Assert.True(Until(() => movem.IsGround, 4));
		Assert.InRange(Pos.x, 90, 100);
		StandIn.Run(0.1f);
		Assert.False(movem.IsStuckPillow);
		Assert.False(s.DobrjyAnim.GetBool("PillowBool"));
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job42_CameraAndBackgroundFollowTheRunnerAndNightComes()
	{
		Fresh.World();
		Transform background = null;
		MorningNight clock = null;
		SpriteRenderer grass = null;
		MovementController movem = Runner(() => {
			background = new GameObject("BackGround").transform;
			background.gameObject.AddComponent<velocityDuePlayer>().ratio = 0.5f;
			clock = new GameObject("MorningNight").AddComponent<MorningNight>();
			// Grass kept in view.
			grass = new GameObject("Grass").AddComponent<SpriteRenderer>();
			grass.gameObject.AddComponent<GrassSpriteMorningNigh>();
			// Passing false keeps the grass's local placement, so it stays at the camera's origin.
			grass.transform.SetParent(Camera.main.transform, false);
			new GameObject("Cover").AddComponent<GuiTextureRender>().TheTexture = new Texture2D();
		});
		StateManager s = StateManager.instanRef;
		Transform cam = Camera.main.transform;
		// In the menu nothing runs and the clock does not count.
		s.Played = false;
		// With Played false, neither the runner nor the clock moves.
		StandIn.Run(3);
		Assert.Equal(0, Pos.x, 3);
		Assert.Equal(0, clock.Timer);

		s.Played = true;
		StandIn.Run(10);
		Assert.True(Pos.x > 100);
		Assert.Equal(-6, cam.position.x - Pos.x, 3);
		Assert.Equal(5, cam.position.y, 2);
		// The background moves at -0.5 times the runner's x. Example: with the runner at 120, the
		// background is at -60.
		Assert.Equal(-0.5f * Pos.x, background.position.x, 0);
		Assert.InRange(clock.Timer, 9, 10);
		Assert.False(s.beforNight);
		// About 80 s of play in total brings the clock to night. The grass then takes the shared
		// SpriteColo2 color.
		StandIn.Run(71);
		Assert.InRange(clock.Timer, 79, 81);
		Assert.True(s.beforNight);
		Assert.Equal("Night", s.MorningNightStat);
		Assert.NotEqual(Color.white, grass.color);
		Assert.Equal(s.SpriteColo2, grass.color);
		Assert.Equal(-6, cam.position.x - Pos.x, 3);

		// Back in the menu (ButtonsFunctions clears it), morning again.
		s.beforNight = false;
		StandIn.Run(0.2f);
		Assert.Equal("Morning", s.MorningNightStat);
		Assert.Equal(Color.white, grass.color);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job07_RuleSwipeChangesLaneBlockedGestureDoesNothing()
	{
		Fresh.World();
		MovementController movem = Runner();
		StandIn.Run(0.5f);
		// With CanPlay false, both the swipe and the tap are ignored: the runner stays in lane 2
		// and his state stays "Null".
		movem.CanPlay = false;
		Swipe(200);
		TapJump();
		Assert.Equal(2, movem.RoadPlacement);
		Assert.Equal("Null", movem.state);

		movem.CanPlay = true;
		// DisabledRoadUp blocks only upward swipes. A downward swipe from lane 2 reaches lane 1,
		// and a further one is ignored because 1 is the lowest.
		movem.DisabledRoadUp = true;
		Swipe(200);
		Assert.Equal(2, movem.RoadPlacement);
		Swipe(-200);
		Assert.Equal(1, movem.RoadPlacement);
		Swipe(-200);
		Assert.Equal(1, movem.RoadPlacement);
		StandIn.Run(0.5f);
		Assert.Equal(-5.056f, Pos.z, 2);

		movem.DisabledRoadUp = false;
		// Two upward swipes move him from lane 1 to 3, the highest lane, at depth 5.056 and still
		// on the road.
		Swipe(200);
		Swipe(200);
		Assert.Equal(3, movem.RoadPlacement);
		StandIn.Run(0.5f);
		Assert.Equal(5.056f, Pos.z, 2);
		Assert.InRange(Pos.y, 0.9f, 1.1f);
	}

	[Fact]
	public void Job07_RuleJumpOnlyFromTheGroundDoubleJumpOnlyWithItsPower()
	{
		Fresh.World();
		MovementController movem = Runner();
		StandIn.Run(0.5f);
		TapJump();
		// A jump from the ground sets the vertical velocity to 12.
		Assert.Equal(12, Rigid.velocity.y, 1);
		StandIn.Run(0.3f);
		float before = Rigid.velocity.y;
		// In the air without the power, a second tap adds nothing, so gravity keeps lowering the
		// velocity.
		TapJump();
		Assert.True(Rigid.velocity.y < before);
		Assert.False(movem.IsDoubleJump);

		Assert.True(Until(() => movem.IsGround && Rigid.velocity.y <= 0, 3));
		StateManager.instanRef.Power_bool_DoubleJump = true;
		TapJump();
		StandIn.Run(0.3f);
		// With the power, the tap in the air resets the vertical velocity to 12. A third tap is
		// ignored, and landing clears IsDoubleJump.
		TapJump();
		Assert.True(movem.IsDoubleJump);
		Assert.Equal(12, Rigid.velocity.y, 1);
		StandIn.Run(0.3f);
		before = Rigid.velocity.y;
		TapJump();
		Assert.True(Rigid.velocity.y < before);
		Assert.True(Until(() => movem.IsGround && Rigid.velocity.y <= 0, 4));
		Assert.False(movem.IsDoubleJump);
	}

	[Fact]
	public void Job07_RuleDistanceAndHighScoreGrowWithTheRun()
	{
		Fresh.World();
		MovementController movem = Runner();
		StateManager s = StateManager.instanRef;
		s.HighScore = 5;
		StandIn.Run(3);
		// Distance is 0.07 per unit of x. Example: at x 50 it is 3.5.
		Assert.Equal(0.07f * Pos.x, s.NewDistance, 2);
		Assert.Equal(5, s.HighScore);
		Assert.False(s.HighScoreBool);
		StandIn.Run(5);
		Assert.True(s.NewDistance > 5);
		// HighScore holds at 5 until the distance passes it, then tracks the distance and sets
		// HighScoreBool.
		Assert.Equal(s.NewDistance, s.HighScore);
		Assert.True(s.HighScoreBool);

		// With Played false, the distance stops growing.
		s.Played = false;
		float distance = s.NewDistance;
		StandIn.Run(1);
		Assert.Equal(distance, s.NewDistance);
	}
}
