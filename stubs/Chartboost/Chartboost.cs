// Stand-in for the Chartboost ads SDK: caching, checking and showing rewarded videos and
// interstitials at a location. No network: caching readies an ad only while the host has made ads
// available (StandInAdsAvailable); showing a ready ad ends at once.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		/// <summary>stand-in only: whether the ad network has ads to hand out when one is cached.</summary>
		public static bool StandInAdsAvailable;
		/// <summary>stand-in only: how many interstitials were shown.</summary>
		public static int StandInInterstitialShows;

		static readonly HashSet<CBLocation> rewardedVideos = new HashSet<CBLocation>();
		static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>();

		/// <summary>A rewarded video was watched to its end: location and reward.</summary>
		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		/// <summary>stand-in only: no ads available or ready, nothing shown, nobody subscribed.</summary>
		public static void StandInReset()
		{
			StandInAdsAvailable = false;
			StandInInterstitialShows = 0;
			rewardedVideos.Clear();
			interstitials.Clear();
			didCompleteRewardedVideo = null;
		}

		/// <summary>stand-in only: a rewarded video is ready at this location.</summary>
		public static void StandInMakeRewardedVideoReady(CBLocation location)
		{
			rewardedVideos.Add(location);
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return rewardedVideos.Contains(location);
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			if (StandInAdsAvailable)
			{
				rewardedVideos.Add(location);
			}
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (rewardedVideos.Remove(location))
			{
				if (didCompleteRewardedVideo != null)
				{
					didCompleteRewardedVideo(location, 1);
				}
			}
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return interstitials.Contains(location);
		}

		public static void cacheInterstitial(CBLocation location)
		{
			if (StandInAdsAvailable)
			{
				interstitials.Add(location);
			}
		}

		public static void showInterstitial(CBLocation location)
		{
			if (interstitials.Remove(location))
			{
				StandInInterstitialShows++;
			}
		}
	}
}
