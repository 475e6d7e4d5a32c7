// Stand-in for the Google Play Games plug-in (sign-in service): Activate makes it Social.Active;
// sign-in answers at once; every call is printed and nothing is sent.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : Local
	{
		public static bool DebugLogEnabled;
		static PlayGamesPlatform instance;

		protected override string Tag { get { return "play games"; } }

		public static PlayGamesPlatform Activate()
		{
			if (instance == null) instance = new PlayGamesPlatform();
			Social.Active = instance;
			instance.Say("activated");
			return instance;
		}

		public void SignOut() { Say("signed out"); }
		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback) { Say("increment " + achievementID + " by " + steps); callback(true); }
		public void ShowLeaderboardUI(string leaderboardId) { Say("shows leaderboard " + leaderboardId); }
	}
}
