using GooglePlayGames;
using UnityEngine;

public class PlayGamesScript : MonoBehaviour
{
    // Level N is LevelToLoad N.
    private static readonly string[] levelLeaderboards = { GPGSIds.leaderboard_level_01, GPGSIds.leaderboard_level_02, GPGSIds.leaderboard_level_03, GPGSIds.leaderboard_level_04, GPGSIds.leaderboard_level_05, GPGSIds.leaderboard_level_06, GPGSIds.leaderboard_level_07, GPGSIds.leaderboard_level_08, GPGSIds.leaderboard_level_09, GPGSIds.leaderboard_level_10, GPGSIds.leaderboard_level_11, GPGSIds.leaderboard_level_12 };

    /// <summary>
    /// Shows the leaderboard of the level in play: endless mode's for a randomized run.
    /// </summary>
    public static void ShowCustomLeaderboard()
    {
        GameData data = DataCtrl.instance.data;
        if (data.loadRandomized && data.canRandomize)
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI(GPGSIds.leaderboard_endless_mode);
        }
        else
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI(levelLeaderboards[data.LevelToLoad - 1]);
        }
    }
}
