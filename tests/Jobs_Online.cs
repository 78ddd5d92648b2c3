using System;
using System.Collections.Generic;
using ChartboostSDK;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Jobs_Online
{
	// Scene 1 as the start builds it, in a fresh world whose state 'saved' sets first; then the
	// player loop until the in-scene splash has closed.
	static StateManager Boot(Action<StateManager> saved)
	{
		Fresh.World();
		saved(StateManager.instanRef);
		MainScene.Load();
		StandIn.Run(1.5f);
		return StateManager.instanRef;
	}

	static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	static Vector3 Pos { get { return StateManager.instanRef.DobrjyObject.transform.position; } }

	static bool Until(Func<bool> done, float seconds)
	{
		for (float t = Time.realtimeSinceStartup + seconds; !done() && Time.realtimeSinceStartup < t; ) StandIn.Step();
		return done();
	}

	static void TouchToPlay()
	{
		Find<PlayStateting>().GetComponent<Button>().onClick.Invoke();
		StandIn.Step();
	}

	// The obstacle percentage a second after LevelHard is set in the menu (LevelProperities leaves it there).
	static float Density(string hard)
	{
		StateManager.instanRef.LevelHard = hard;
		StandIn.Run(1.1f);
		return StateManager.instanRef.ObstaclePercentage;
	}

	[Fact]
	public void Job14_ObstacleDensityFollowsTheDifficultyAndObstaclesSpeedUp()
	{
		StateManager s = Boot(st => { st.NewTutorialtripleRoadDone = true; st.Level[0] = 4; st.Level[1] = 1; });
		Assert.Equal(2, s.TASK);
		Find<LevelProperities>().SecondsForNextX = 3;
		float before = s.ObstaclePercentage;
		List<float> seen = new List<float>();
		TouchToPlay();
		Assert.True(Until(() => {
			if (s.ObstaclePercentage != (seen.Count == 0 ? before : seen[seen.Count - 1])) seen.Add(s.ObstaclePercentage);
			return seen.Count == 4;
		}, 20));
		Assert.Equal(new[] { 0.8f, 0.75f, 0.65f, 0.55f }, seen);
		Assert.Equal("8X", s.LevelHard);

		// An obstacle coming into view plays at the 8X speed.
		GameObject o = new GameObject("BackSlide");
		o.transform.position = Pos + new Vector3(80, 0, 0);
		o.AddComponent<MeshRenderer>();
		BackSlideObstacleAnimator slide = o.AddComponent<BackSlideObstacleAnimator>();
		slide.anim = o.AddComponent<Animator>();
		Assert.True(Until(() => slide.anim.triggers.Contains("Start"), 10));
		Assert.Equal(1.3f, slide.anim.speed);
		Assert.True(Until(() => slide.anim.triggers.Contains("Disable"), 10));
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job14_RuleTheFirstRunAndTask1AreGentler()
	{
		// First run (tutorial not done) on task 2.
		Boot(st => { st.Level[0] = 4; st.Level[1] = 1; });
		Assert.Equal(0.85f, Density("4X"));
		Assert.Equal(0.7f, Density("8X"));

		// Task 1 after the tutorial; a LevelHard outside 2X..8X keeps the last value.
		Boot(st => st.NewTutorialtripleRoadDone = true);
		Assert.Equal(0.85f, Density("2X"));
		Assert.Equal(0.7f, Density("6X"));
		Assert.Equal(0.7f, Density("Easy"));
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job31_TheSplashCachesAnInterstitialAndShowsItOnAboutHalfTheClosesFromTheFifthSession()
	{
		// The fifth session (ButtonsFunctionInplay counts it); the fresh world's seed rolls 0.73 first.
		StateManager s = Boot(st => { st.ReviewerCounter = 4; st.NewTutorialtripleRoadDone = true; Chartboost.StandInAdsAvailable = true; });
		Assert.Equal(5, s.ReviewerCounter);
		Assert.Equal(1, Chartboost.StandInInterstitialShows);
		Assert.False(Chartboost.hasInterstitial(CBLocation.Default));
		Assert.True(Chartboost.hasRewardedVideo(CBLocation.Default));

		// Back to the menu: the splash opens again and caches one; seed 1 rolls 0.25, so it stays cached.
		ButtonsFunctionInplay inplay = Find<ButtonsFunctionInplay>();
		TouchToPlay();
		StandIn.Run(1);
		inplay.ReplayTheLevell();
		Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
		UnityEngine.Random.InitState(1);
		StandIn.Run(1.5f);
		Assert.False(s.TheSplachManage.gameObject.activeSelf);
		Assert.Equal(1, Chartboost.StandInInterstitialShows);
		Assert.True(Chartboost.hasInterstitial(CBLocation.Default));

		// And again with a roll of 0.73: the cached one is shown.
		inplay.ReplayTheLevell();
		UnityEngine.Random.InitState(0);
		StandIn.Run(1.5f);
		Assert.Equal(2, Chartboost.StandInInterstitialShows);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job31_RuleNoInterstitialBeforeTheFifthSessionNorWithoutAnAd()
	{
		// Fourth session, ads to be had, a roll that passes: cached, not shown.
		Boot(st => { st.ReviewerCounter = 3; Chartboost.StandInAdsAvailable = true; });
		Assert.Equal(0, Chartboost.StandInInterstitialShows);
		Assert.True(Chartboost.hasInterstitial(CBLocation.Default));

		// Tenth session, but the ad network has none: nothing cached, nothing shown.
		Boot(st => st.ReviewerCounter = 9);
		Assert.Equal(0, Chartboost.StandInInterstitialShows);
		Assert.False(Chartboost.hasInterstitial(CBLocation.Default) || Chartboost.hasRewardedVideo(CBLocation.Default));
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job32_FacebookFirstLoginRewardsThenShareAndTaskItemsPostProgress()
	{
		StateManager s = Boot(st => { FB.StandInLogIn("42", "Ann"); st.NewTutorialtripleRoadDone = true; st.AllAngels = 100; st.totalQuaretecs = 7; });
		SplashDisable splash = s.TheSplachManage;
		StandIn.Step();
		Assert.True(s.FirstTimeToLoginDone);
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeToLoginDone"));
		Assert.True(splash.TheStoreObject.activeSelf && splash.FreePanel.activeSelf);
		Assert.False(splash.PaidPanel.activeSelf);
		Assert.Equal(600, s.AllAngels);

		// The store's post button shares the total on the feed, in the player's language.
		splash.TheStore.PostOnFacebook();
		s.CurrentLanguage = "Arabic";
		Find<FacebookManagerInPlay>().ShareOnFaceBook();
		Assert.Equal(2, FB.StandInPosts.Count);
		foreach (FB.StandInPost post in FB.StandInPosts)
		{
			Assert.Equal("me/feed", post.Path);
			Assert.Equal("42", post.UserId);
			Assert.Null(post.Error);
		}
		Assert.Contains("complete 7 Dubarh", FB.StandInPosts[0].Fields["message"]);
		Assert.EndsWith("/en", FB.StandInPosts[0].Fields["link"]);
		Assert.Contains("بإنجاز 7 دوبارة", FB.StandInPosts[1].Fields["message"]);
		Assert.EndsWith("/ar", FB.StandInPosts[1].Fields["link"]);

		// A task item picked up in a run posts the total as the player's score.
		TouchToPlay();
		StandIn.Run(2);
		s.TheTaskItem.transform.position = Pos + new Vector3(8, 0, 0);
		Assert.True(Until(() => FB.StandInPosts.Count == 3, 5));
		Assert.Equal("me/scores", FB.StandInPosts[2].Path);
		Assert.Equal("8", FB.StandInPosts[2].Fields["score"]);
		Assert.Null(FB.StandInPosts[2].Error);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job32_RuleLoginAdoptsThePlayersHigherServerTotalElseUploadsTheLocalOne()
	{
		Fresh.World();
		StateManager s = StateManager.instanRef;
		FacebookManagerInPlay fb = null;
		StandIn.Build(() => fb = new GameObject("Facebook").AddComponent<FacebookManagerInPlay>());
		// Another player's higher score, then this player's own from another device.
		FB.StandInLogIn("7");
		s.totalQuaretecs = 500;
		fb.SetScores();
		FB.StandInLogIn("42");
		s.totalQuaretecs = 120;
		fb.SetScores();
		FB.StandInLogOut();

		// The login button with the dialog cancelled: nothing changes.
		s.totalQuaretecs = 3;
		fb.FBlogin();
		Assert.False(FB.IsLoggedIn);
		Assert.Equal("", s.userId);
		Assert.Equal(3, s.totalQuaretecs);
		Assert.True(s.OldDamasLocked);
		Assert.Equal(2, FB.StandInPosts.Count);

		// Logged in as the player.
		FB.StandInLoginUser = "42";
		fb.FBlogin();
		Assert.Equal("42", s.userId);
		Assert.Equal(120, s.totalQuaretecs);
		Assert.False(s.OldDamasLocked || s.WaterLocked || s.EgyptLocked);
		Assert.True(s.MummyLocked);
		Assert.Equal(2, FB.StandInPosts.Count);

		s.totalQuaretecs = 130;
		fb.FBlogin();
		Assert.Equal(130, s.totalQuaretecs);
		Assert.Equal(3, FB.StandInPosts.Count);
		Assert.Equal("130", FB.StandInPosts[2].Fields["score"]);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job32_RuleLoginPanelsFollowTheLoginState()
	{
		Fresh.World();
		GameObject menu = null;
		LogedInCheck check = null;
		LoggedInOrNot panel = null;
		StandIn.Build(() =>
		{
			menu = new GameObject("FacebookMenu");
			check = menu.AddComponent<LogedInCheck>();
			check.Loggedin = new GameObject("LoggedIn");
			check.NotLoggedIn = new GameObject("NotLoggedIn");
			panel = menu.AddComponent<LoggedInOrNot>();
			panel.FacebookPanel = new GameObject("FacebookPanel");
			menu.SetActive(false);
		});
		// Logged in before the menu is first opened.
		FB.StandInLogIn("42");
		menu.SetActive(true);
		StandIn.Step();
		Assert.True(check.Loggedin.activeSelf && panel.FacebookPanel.activeSelf);
		Assert.False(check.NotLoggedIn.activeSelf);

		// Logged out, the menu reopened.
		FB.StandInLogOut();
		menu.SetActive(false);
		menu.SetActive(true);
		StandIn.Step();
		Assert.True(check.NotLoggedIn.activeSelf);
		Assert.False(check.Loggedin.activeSelf || panel.FacebookPanel.activeSelf);

		// Logged in again, the menu reopened.
		FB.StandInLogIn("42");
		menu.SetActive(false);
		menu.SetActive(true);
		Assert.True(check.Loggedin.activeSelf);
		Assert.False(check.NotLoggedIn.activeSelf);
		Assert.Empty(Debug.errors);
	}
}
