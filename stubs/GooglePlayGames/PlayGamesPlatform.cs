// Stand-in for the Google Play Games plugin's platform: sign-in of the local user, saved games and
// achievements. No network: sign-in answers as the host set it (StandInSignInSucceeds), saved games
// and achievement progress are kept in memory.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		/// <summary>stand-in only: whether the sign-in service says yes.</summary>
		public static bool StandInSignInSucceeds;
		/// <summary>stand-in only: saved games, file name -> data.</summary>
		public static readonly Dictionary<string, byte[]> StandInSaves = new Dictionary<string, byte[]>();
		// Saved games' descriptions (file name -> description) and achievements (id -> highest progress, 0-100).
		internal static readonly Dictionary<string, string> descriptions = new Dictionary<string, string>();
		internal static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		static PlayGamesPlatform instance;
		internal PlayGamesClientConfiguration configuration;
		readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
		readonly SavedGameClient savedGames;

		PlayGamesPlatform()
		{
			savedGames = new SavedGameClient(this);
		}

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new PlayGamesPlatform();
				}
				return instance;
			}
		}

		/// <summary>stand-in only: signed out, nothing saved, no progress, sign-in says no.</summary>
		public static void StandInReset()
		{
			instance = null;
			StandInSignInSucceeds = false;
			StandInSaves.Clear();
			descriptions.Clear();
			achievements.Clear();
		}

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			Instance.configuration = configuration;
		}

		public static PlayGamesPlatform Activate()
		{
			return Instance;
		}

		public PlayGamesLocalUser localUser { get { return user; } }

		public ISavedGameClient SavedGame { get { return savedGames; } }

		public void SignOut()
		{
			user.authenticated = false;
		}

		/// <summary>Progress is 0-100; it never goes back. Answers false while not signed in.</summary>
		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			bool done = user.authenticated;
			if (done)
			{
				double before;
				achievements.TryGetValue(achievementID, out before);
				achievements[achievementID] = Math.Max(before, progress);
			}
			if (callback != null)
			{
				callback(done);
			}
		}

		/// <summary>The achievements screen: nothing is drawn here.</summary>
		public void ShowAchievementsUI()
		{
		}
	}

	public class PlayGamesLocalUser
	{
		public bool authenticated { get; internal set; }

		public void Authenticate(Action<bool> callback)
		{
			if (PlayGamesPlatform.StandInSignInSucceeds)
			{
				authenticated = true;
			}
			if (callback != null)
			{
				callback(authenticated);
			}
		}
	}
}
