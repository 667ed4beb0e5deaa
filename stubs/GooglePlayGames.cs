// Stand-in for the Play Games sign-in and leaderboard service (GooglePlayGames): nothing is sent
// anywhere; it keeps what it was asked, so that the caller's effect can be seen.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; internal set; } = new PlayGamesPlatform();

        public string shownLeaderboard;
        public readonly Dictionary<string, int> achievementSteps = new Dictionary<string, int>();

        public void ShowLeaderboardUI(string leaderboardId) => shownLeaderboard = leaderboardId;

        public void IncrementAchievement(string achievementId, int steps, Action<bool> callback)
        {
            achievementSteps.TryGetValue(achievementId, out int done);
            achievementSteps[achievementId] = done + steps;
            callback(true);
        }
    }
}
