// Stand-in for Unity's Social API (Google Play Games sign-in and leaderboards): the player is never signed in.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		string userName { get; }
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		class NotSignedIn : ILocalUser
		{
			public string userName { get { return string.Empty; } }
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { Debug.Log("Social: not signed in"); callback(false); }
		}

		public static ILocalUser localUser { get; } = new NotSignedIn();
		public static void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
		public static void ShowLeaderboardUI() { Debug.Log("Social: not signed in"); }
	}
}
