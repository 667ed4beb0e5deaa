using GooglePlayGames;
using UnityEngine;

/// <summary>
/// The Play Games achievements that the game's UI moves on.
/// </summary>
public class UIScript : MonoBehaviour
{
    public static UIScript Instance;

    void Awake()
    {
        Instance = this;
    }

    // Each supporter achievement counts the ads watched, so each moves on by the ad just watched.
    public void UnlockAdsWatched()
    {
        string[] supporter = { GPGSIds.achievement_supporter_1, GPGSIds.achievement_supporter_2, GPGSIds.achievement_supporter_3, GPGSIds.achievement_supporter_4, GPGSIds.achievement_supporter_5 };
        foreach (string id in supporter)
        {
            PlayGamesPlatform.Instance.IncrementAchievement(id, 1, success => { });
        }
    }
}
