// A plain stand-in for UnityEngine.Social as the Google Play Games plugin serves it, written for ColorBox; not Unity's
// or Google's code. Scores (the best one a board) and achievement progress are kept in memory and answered true;
// the leaderboard and achievements screens print what is kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class LocalUser
    {
        public bool authenticated;
        public string userName = "";

        public void Authenticate(Action<bool> callback)
        {
            authenticated = GooglePlayGames.PlayGamesPlatform.Activated;
            if (authenticated)
            {
                userName = "Player";
                Console.WriteLine("[google play] signed in as " + userName);
            }
            callback(authenticated);
        }
    }

    public static class Social
    {
        public static LocalUser localUser = new LocalUser();
        static SortedDictionary<string, long> scores = new SortedDictionary<string, long>();
        static SortedDictionary<string, double> achievements = new SortedDictionary<string, double>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            long best;
            if (!scores.TryGetValue(board, out best) || score > best)
                scores[board] = score;
            callback(localUser.authenticated);
        }

        public static void ReportProgress(string achievement, double progress, Action<bool> callback)
        {
            double kept;
            if (!achievements.TryGetValue(achievement, out kept) || progress > kept)
                achievements[achievement] = progress;
            callback(localUser.authenticated);
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("[google play] leaderboards:");
            foreach (var board in scores)
                Console.WriteLine("  " + board.Key + ": " + board.Value);
        }

        public static void ShowAchievementsUI()
        {
            Console.WriteLine("[google play] achievements:");
            foreach (var achievement in achievements)
                Console.WriteLine("  " + achievement.Key + ": " + achievement.Value + "%");
        }
    }
}
