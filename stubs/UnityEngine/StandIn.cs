// STAND-IN ONLY: the host's handle on the engine stand-in. The engine has no such class; the start
// (example/) and the tests use it to do the engine's part: a fresh world, the player loop with simulated
// time, scene builders for Application.LoadLevel, touches and keys, platform settings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class StandIn
	{
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly Dictionary<int, string> names = new Dictionary<int, string>();
		/// <summary>Size of the box around the main camera's position inside which renderers are visible.</summary>
		public static Vector2 ViewSize = new Vector2(60, 40);

		/// <summary>A fresh world: no objects, time 0, time scale 1, default platform settings, no scenes,
		/// the same random sequence, and PlayerPrefs kept in the given file.</summary>
		public static void Reset(string prefsFile)
		{
			World.Clear();
			builders.Clear(); names.Clear();
			Time.Reset(); Input.Reset(); Application.Reset(); Physics.Reset();
			Screen.width = 1280; Screen.height = 720; Handheld.vibrations = 0;
			ViewSize = new Vector2(60, 40);
			Debug.errors.Clear();
			Random.InitState(0);
			PlayerPrefs.Reset(prefsFile);
			Facebook.Unity.FB.StandInReset();
			GooglePlayGames.PlayGamesPlatform.StandInReset();
			ChartboostSDK.Chartboost.StandInReset();
			UnityEngine.Advertisements.Advertisement.StandInReset();
			UnityEngine.Analytics.Analytics.StandInReset();
		}

		/// <summary>Registers what Application.LoadLevel(index) or LoadLevel(name) builds.</summary>
		public static void RegisterScene(int index, string name, Action builder) { builders[index] = builder; names[index] = name; }

		/// <summary>Loads a scene as the engine would at the end of a frame.</summary>
		public static void LoadScene(int index) { World.pendingLevel = index; Step(0); }

		/// <summary>Runs code that creates objects as a scene would: Awake and OnEnable follow once it returns.</summary>
		public static void Build(Action builder) { World.Build(builder); }

		/// <summary>One frame of the player loop, dt seconds of real time.</summary>
		public static void Step(float dt = 0.02f) { World.Frame(dt); }

		/// <summary>Frames of dt seconds until the given real time has passed.</summary>
		public static void Run(float seconds, float dt = 0.02f) { for (float t = 0; t < seconds - 1e-4f; t += dt) Step(dt); }

		/// <summary>The app goes to the background for the given real time: every active behaviour gets
		/// OnApplicationPause(true), no frame runs meanwhile, then OnApplicationPause(false).</summary>
		public static void Background(float seconds)
		{
			World.Broadcast("OnApplicationPause", true);
			Time.Away(seconds);
			World.Broadcast("OnApplicationPause", false);
		}

		/// <summary>A touch that begins in the next frame and ends in the frame after.</summary>
		public static void Tap(Vector2 position)
		{
			Queue(0, new Touch { position = position, phase = TouchPhase.Began });
			Queue(1, new Touch { position = position, phase = TouchPhase.Ended });
		}

		/// <summary>A finger put down at 'from' and lifted at 'to' over the next frames.</summary>
		public static void Swipe(Vector2 from, Vector2 to)
		{
			Queue(0, new Touch { position = from, phase = TouchPhase.Began });
			Queue(1, new Touch { position = to, deltaPosition = to - from, phase = TouchPhase.Moved });
			Queue(2, new Touch { position = to, phase = TouchPhase.Ended });
		}

		/// <summary>A key released in the next frame.</summary>
		public static void KeyUp(KeyCode key) { Input.queuedKeysUp.Add(key); }

		static void Queue(int frame, Touch touch)
		{
			while (Input.queuedTouches.Count <= frame) Input.queuedTouches.Add(new List<Touch>());
			Input.queuedTouches[frame].Add(touch);
		}

		internal static Action SceneBuilder(object level)
		{
			int index = level is int ? (int)level : SceneIndex((string)level);
			Action b;
			if (!builders.TryGetValue(index, out b)) throw new InvalidOperationException("No scene registered as " + level);
			return b;
		}
		internal static int SceneIndex(string name) { foreach (KeyValuePair<int, string> kv in names) if (kv.Value == name) return kv.Key; return -1; }
	}
}
