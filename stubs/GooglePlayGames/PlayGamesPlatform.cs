// Stand-in for Google Play Games: signs in at once, keeps the best score per leaderboard in memory
// and prints the board instead of showing it. Not the real sign-in or leaderboard service.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback)
			{
				Console.WriteLine("Play Games: signed in");
				callback(true);
			}
		}

		static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
		readonly ILocalUser user = new LocalUser();
		readonly Dictionary<string, long> best = new Dictionary<string, long>();

		public static PlayGamesPlatform Instance
		{
			get { return instance; }
		}

		/// <summary>Makes Play Games the platform that Social hands its calls to.</summary>
		public static void Activate()
		{
			Social.Active = instance;
		}

		public ILocalUser localUser
		{
			get { return user; }
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			long old;
			if (!best.TryGetValue(board, out old) || score > old)
			{
				best[board] = score;
			}
			callback(true);
		}

		public void ShowLeaderboardUI(string board)
		{
			long score;
			best.TryGetValue(board, out score);
			Console.WriteLine("leaderboard " + board + ": best " + score);
		}

		public void SignOut()
		{
			Console.WriteLine("Play Games: signed out");
		}
	}
}
