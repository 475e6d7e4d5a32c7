// Stand-in for the Unity engine's Social API: every call goes to Social.Active, which starts as a
// local platform that prints each call and answers it at once.
using System;
using System.Globalization;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	/// <summary>
	/// Routes each call through Active, which is a field here where Unity has a property. The
	/// default Local platform prints each call and reports success to the callback at once, so no
	/// call fails.
	/// </summary>
	public static class Social
	{
		public static ISocialPlatform Active = new Local();

		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowLeaderboardUI();
		void ShowAchievementsUI();
	}

	public class Local : ISocialPlatform, ILocalUser
	{
		protected virtual string Tag { get { return "social"; } }
		protected void Say(string what) { Console.WriteLine("[" + Tag + "] " + what); }

		public ILocalUser localUser { get { return this; } }
		public void Authenticate(Action<bool> callback) { Say("signed in"); callback(true); }
		public void ReportScore(long score, string board, Action<bool> callback) { Say("score " + score + " on " + board); callback(true); }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Say("progress " + progress.ToString(CultureInfo.InvariantCulture) + " on " + achievementID);
			callback(true);
		}
		public void ShowLeaderboardUI() { Say("shows all leaderboards"); }
		public void ShowAchievementsUI() { Say("shows achievements"); }
	}
}
