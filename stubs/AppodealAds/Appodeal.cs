// Stand-in for the Appodeal ad service: an ad "shows" by printing a line, and a rewarded video
// calls its listener back in a later frame, as the real service does once the video has played.
// Not the real ad service.
using System;
using UnityEngine;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common
{
	public interface IRewardedVideoAdListener
	{
		void onRewardedVideoLoaded();
		void onRewardedVideoFailedToLoad();
		void onRewardedVideoShown();
		void onRewardedVideoClosed(bool finished);
		void onRewardedVideoFinished(int amount, string name);
	}
}

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		public const int INTERSTITIAL = 3;
		public const int REWARDED_VIDEO = 128;

		static int initialized;
		static IRewardedVideoAdListener listener;

		public static void disableNetwork(string network)
		{
		}

		public static void disableLocationPermissionCheck()
		{
		}

		public static void initialize(string appKey, int adTypes)
		{
			initialized |= adTypes;
		}

		public static void setRewardedVideoCallbacks(IRewardedVideoAdListener rewardedVideoListener)
		{
			listener = rewardedVideoListener;
		}

		/// <summary>True once initialized with that type.</summary>
		public static bool isLoaded(int adType)
		{
			return (initialized & adType) == adType;
		}

		public static void show(int adType)
		{
			if (adType != REWARDED_VIDEO)
			{
				Console.WriteLine("ad: interstitial");
				return;
			}
			Console.WriteLine("ad: rewarded video");
			var shownTo = listener;
			Host.Later(() =>
			{
				shownTo.onRewardedVideoShown();
				shownTo.onRewardedVideoFinished(1, "reward");
				shownTo.onRewardedVideoClosed(true);
			});
		}
	}
}
