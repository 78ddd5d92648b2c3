// Stand-in for the engine's platform services: Time (simulated), Input (touches and keys the host queues),
// Screen, Application (levels, URLs, quit, platform, language, reachability), Handheld, Debug, and
// PlayerPrefs kept in a file whose path the host sets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float fixedDeltaTime = 0.02f;
		static float scale = 1;
		/// <summary>0 freezes scaled time (Time.time, Invoke, WaitForSeconds, physics).</summary>
		public static float timeScale { get { return scale; } set { scale = Math.Max(0, value); } }

		internal static void Reset() { time = 0; deltaTime = 0; unscaledDeltaTime = 0; realtimeSinceStartup = 0; scale = 1; fixedDeltaTime = 0.02f; }
		/// <summary>Real time passing with no frame (the app in the background).</summary>
		internal static void Away(float seconds) { realtimeSinceStartup += seconds; }
		internal static void BeginFrame(float dt)
		{
			unscaledDeltaTime = dt; deltaTime = dt * scale;
			time += deltaTime; realtimeSinceStartup += dt;
		}
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static readonly List<List<Touch>> queuedTouches = new List<List<Touch>>();
		internal static readonly List<KeyCode> queuedKeysUp = new List<KeyCode>();
		static List<Touch> touches = new List<Touch>();
		static List<KeyCode> keysUp = new List<KeyCode>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

		internal static void Reset() { queuedTouches.Clear(); queuedKeysUp.Clear(); touches = new List<Touch>(); keysUp = new List<KeyCode>(); }
		internal static void BeginFrame()
		{
			touches = new List<Touch>();
			if (queuedTouches.Count > 0) { touches = queuedTouches[0]; queuedTouches.RemoveAt(0); }
			keysUp = new List<KeyCode>(queuedKeysUp);
			queuedKeysUp.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public enum RuntimePlatform { Android, IPhonePlayer }
	public enum SystemLanguage { English, Arabic }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int loadedLevel { get; private set; }
		/// <summary>What the game asked of the host (stand-in only records).</summary>
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitRequested { get; private set; }

		/// <summary>The level loads at the end of the frame, after every object not kept by DontDestroyOnLoad is destroyed.</summary>
		public static void LoadLevel(int index) { World.pendingLevel = index; }
		public static void LoadLevel(string name) { World.pendingLevel = name; }
		public static void OpenURL(string url) { openedURLs.Add(url); }
		public static void Quit() { quitRequested = true; }

		internal static void SetLoaded(object level)
		{
			loadedLevel = level is int ? (int)level : StandIn.SceneIndex((string)level);
		}
		internal static void Reset()
		{
			platform = RuntimePlatform.Android; systemLanguage = SystemLanguage.English;
			internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			loadedLevel = -1; openedURLs.Clear(); quitRequested = false;
		}
	}

	public static class Handheld
	{
		public static int vibrations;
		public static void Vibrate() { vibrations++; }
	}

	public static class Debug
	{
		/// <summary>Errors and exceptions the scripts raised (stand-in only, for the host to check).</summary>
		public static readonly List<string> errors = new List<string>();
		public static bool quiet;
		public static void Log(object message) { if (!quiet) Console.WriteLine(message); }
		public static void LogWarning(object message) { if (!quiet) Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { errors.Add(Convert.ToString(message)); Console.Error.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { errors.Add(e.ToString()); Console.Error.WriteLine(e); }
	}

	/// <summary>A key-value store kept in a text file (one "type key=value" a line) at the path the host sets.</summary>
	public static class PlayerPrefs
	{
		internal static string path;
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, object>();
			if (path != null && File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					int sp = line.IndexOf(' '), eq = line.IndexOf('=');
					if (sp < 0 || eq < sp) continue;
					string kind = line.Substring(0, sp), key = Uri.UnescapeDataString(line.Substring(sp + 1, eq - sp - 1)), v = line.Substring(eq + 1);
					values[key] = kind == "i" ? (object)int.Parse(v, CultureInfo.InvariantCulture)
						: kind == "f" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : Uri.UnescapeDataString(v);
				}
			return values;
		}

		internal static void Reset(string file) { path = file; values = null; }

		public static void SetInt(string key, int value) { Values()[key] = value; }
		public static void SetFloat(string key, float value) { Values()[key] = value; }
		public static void SetString(string key, string value) { Values()[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { object v; return Values().TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { object v; return Values().TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { object v; return Values().TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }

		/// <summary>Writes the store to its file.</summary>
		public static void Save()
		{
			if (path == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in Values())
			{
				string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture)
					: kv.Value is int ? ((int)kv.Value).ToString(CultureInfo.InvariantCulture) : Uri.EscapeDataString((string)kv.Value);
				lines.Add(kind + " " + Uri.EscapeDataString(kv.Key) + "=" + v);
			}
			File.WriteAllLines(path, lines);
		}
	}
}

namespace UnityEngine
{
	/// <summary>Form fields, encoded as application/x-www-form-urlencoded in data.</summary>
	public class WWWForm
	{
		readonly List<string> fields = new List<string>();
		public void AddField(string fieldName, string value) { fields.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value)); }
		public byte[] data { get { return System.Text.Encoding.UTF8.GetBytes(string.Join("&", fields)); } }
	}
}

namespace UnityEngine
{
	/// <summary>Only declared as a field type by the scripts; no ping is ever sent.</summary>
	public class Ping { }
}
