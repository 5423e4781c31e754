// Stand-in for UnityEngine.SocialPlatforms and UnityEngine.Social (Unity's game-service API, not available here): the sign-in stand-in; the local user is never signed in, so sign-in, score and progress reports and score loads all report failure.
using System;

namespace UnityEngine.SocialPlatforms
{
	public enum TimeScope
	{
		Today = 0,
		Week = 1,
		AllTime = 2
	}

	public enum UserScope
	{
		Global = 0,
		FriendsOnly = 1
	}

	public struct Range
	{
		public int from;
		public int count;

		public Range(int fromValue, int valueCount)
		{
			from = fromValue;
			count = valueCount;
		}
	}

	public interface IUserProfile
	{
	}

	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
		void LoadFriends(Action<bool> callback);
		IUserProfile[] friends { get; }
		bool authenticated { get; }
	}

	public interface IScore
	{
	}

	public interface ILeaderboard
	{
		string id { get; set; }
		UserScope userScope { get; set; }
		Range range { get; set; }
		TimeScope timeScope { get; set; }
		IScore localUserScore { get; }
		IScore[] scores { get; }
		void LoadScores(Action<bool> callback);
	}

	/// <summary>The local player: never authenticated, no friends.</summary>
	internal sealed class LocalUserStandIn : ILocalUser
	{
		public IUserProfile[] friends { get { return new IUserProfile[0]; } }
		public bool authenticated { get { return false; } }

		/// <summary>
		/// Always reports false and leaves authenticated false; in Unity the result comes from the
		/// active social platform's sign-in.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("[Social stand-in] sign-in failed: no game service here");
			if (callback != null) callback(false);
		}

		public void LoadFriends(Action<bool> callback)
		{
			if (callback != null) callback(false);
		}
	}

	internal sealed class ScoreStandIn : IScore
	{
	}

	/// <summary>A leaderboard whose loads fail: no scores, and an empty local score.</summary>
	internal sealed class LeaderboardStandIn : ILeaderboard
	{
		public string id { get; set; }
		public UserScope userScope { get; set; }
		public Range range { get; set; } = new Range(1, 10);
		public TimeScope timeScope { get; set; } = TimeScope.AllTime;
		public IScore localUserScore { get { return new ScoreStandIn(); } }
		public IScore[] scores { get { return new IScore[0]; } }

		/// <summary>
		/// Ignores id, range and scopes and always reports false; Unity loads the scores through
		/// the active social platform.
		/// </summary>
		public void LoadScores(Action<bool> callback)
		{
			if (callback != null) callback(false);
		}
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		static readonly ILocalUser s_LocalUser = new LocalUserStandIn();

		public static ILocalUser localUser { get { return s_LocalUser; } }

		public static ILeaderboard CreateLeaderboard() { return new LeaderboardStandIn(); }

		/// <summary>
		/// Ignores the IDs and always hands back an empty array; Unity asks the active social
		/// platform for those users.
		/// </summary>
		public static void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback)
		{
			if (callback != null) callback(new IUserProfile[0]);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("[Social stand-in] score not reported: not signed in");
			if (callback != null) callback(false);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("[Social stand-in] progress not reported: not signed in");
			if (callback != null) callback(false);
		}

		public static void LoadScores(string leaderboardID, Action<IScore[]> callback)
		{
			if (callback != null) callback(new IScore[0]);
		}

		public static void ShowLeaderboardUI()
		{
			Debug.Log("[Social stand-in] no leaderboard UI here");
		}

		public static void ShowAchievementsUI()
		{
			Debug.Log("[Social stand-in] no achievements UI here");
		}
	}
}
