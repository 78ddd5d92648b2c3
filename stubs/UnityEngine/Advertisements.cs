// Stand-in for the engine's ads service (Unity Ads): whether an ad zone is ready and showing it.
// No network: a zone is ready only once the host made it ready; showing a ready ad ends at once.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		/// <summary>stand-in only: how a shown ad ends.</summary>
		public static ShowResult StandInResult = ShowResult.Finished;
		/// <summary>stand-in only: the zones of the ads shown, in order.</summary>
		public static readonly List<string> StandInShows = new List<string>();

		static readonly HashSet<string> ready = new HashSet<string>();

		/// <summary>stand-in only: nothing ready, nothing shown, ads end Finished.</summary>
		public static void StandInReset()
		{
			StandInResult = ShowResult.Finished;
			StandInShows.Clear();
			ready.Clear();
			isShowing = false;
		}

		/// <summary>stand-in only: an ad is ready in this zone.</summary>
		public static void StandInMakeReady(string zoneId)
		{
			ready.Add(zoneId);
		}

		public static bool isShowing { get; private set; }

		public static bool IsReady(string zoneId)
		{
			return ready.Contains(zoneId);
		}

		/// <summary>Shows the zone's ad, which ends at once; a zone with no ad ready answers Failed.</summary>
		public static void Show(string zoneId, ShowOptions options)
		{
			ShowResult result = ShowResult.Failed;
			if (ready.Remove(zoneId))
			{
				isShowing = true;
				StandInShows.Add(zoneId);
				result = StandInResult;
				isShowing = false;
			}
			if (options != null && options.resultCallback != null)
			{
				options.resultCallback(result);
			}
		}
	}
}
