// Stand-in for the members of EasyMobile.GameServices that the game calls and the plugin's source lacks: each hands on to the existing member that does the same; the two error loggers only log.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace EasyMobile
{
    public partial class GameServices
    {
        public static void OpenLeaderboardForDay(string leaderboardName)
        {
            ShowLeaderboardUI(leaderboardName, TimeScope.Today);
        }

        public static void OpenLeaderboardForWeek(string leaderboardName)
        {
            ShowLeaderboardUI(leaderboardName, TimeScope.Week);
        }

        public static void SubmitScoreWithIdentifier(long score, string leaderboardName, System.Action<bool> callback = null)
        {
            ReportScore(score, leaderboardName, callback);
        }

        public static void SubmitLeaderboardScore(long score, string leaderboardName, System.Action<bool> callback = null)
        {
            ReportScore(score, leaderboardName, callback);
        }

        public static void SubmitScoreByName(long score, string leaderboardName, System.Action<bool> callback = null)
        {
            ReportScore(score, leaderboardName, callback);
        }

        public static void LogListenerError()
        {
            Debug.LogError("Couldn't show leaderboard UI: user is not logged in.");
        }

        public static void LogUnavailableError()
        {
            Debug.LogError("Couldn't show leaderboard UI: game services are unavailable.");
        }
    }
}
