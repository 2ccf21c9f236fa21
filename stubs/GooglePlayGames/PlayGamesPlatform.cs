// Stand-in for the Google Play Games plugin: a platform whose local player signs in at once. It keeps
// the achievements unlocked and the best score of each leaderboard reported to it in this session, and
// its achievements and leaderboards screens print them.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; private set; }

        public readonly SortedSet<string> Achievements = new SortedSet<string>();
        public readonly SortedDictionary<string, long> Leaderboards = new SortedDictionary<string, long>();
        public bool authenticated { get; private set; }

        public static PlayGamesPlatform Activate()
        {
            Instance = new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (authenticated && progress >= 100) Achievements.Add(achievementID);
            callback(authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated && (!Leaderboards.TryGetValue(board, out long best) || score > best)) Leaderboards[board] = score;
            callback(authenticated);
        }

        public void ShowAchievementsUI() => Host.Print("achievements: " + string.Join(", ", Achievements));

        public void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, long> board in Leaderboards) Host.Print("leaderboard " + board.Key + ": " + board.Value);
        }
    }
}
