/// <summary>
/// The save data that DataCtrl keeps as game.json in persistentDataPath.
/// </summary>
[System.Serializable]
public class GameData
{
    /// <summary>
    /// A new GameData has every flag false, every number zero and every array null; nothing in this
    /// class sets any other starting value.
    /// </summary>
    public bool loadRandomized;
    public bool canRandomize;
    public bool gameFirstStart;
    public bool easyModeEnabled;
    public bool hardModeAnimation;
    /// <summary>
    /// SceneManageris writes it on each load it makes: it is true only when ReloadENDLevels loads
    /// with reloadPressed set.
    /// </summary>
    public bool DiedOnThisLevel;
    public bool BossBattleOnThisLevel;
    public bool showKomiksa;
    public bool giveUpBonus;
    public bool get15ExtraLives;
    public bool doubleCatDollars;
    public bool doubLivesEnabled;
    public bool doubleTheLives;
    public bool timeToStartTheGame;
    public bool calculateTotalLivesLostWithBonus;
    public bool gotTheExtraLives;
    public bool alreadyDoubledCatDollars;
    public bool didYouReachTheBoss;

    /// <summary>
    /// PlayGamesScript indexes its twelve level leaderboards with LevelToLoad minus 1, so level 1
    /// shows the first; SkipScene adds 1 to it.
    /// </summary>
    public int LevelToLoad;
    public int randomRange;
    public int tapsCount;
    public int lives;
    public int startingLivesStoreBonus;
    public int catDollars;
    public int savedTapsCount;
    public int SkipScene;
    public int kiekLivesBonusuPirkta;
    public int ScreenX;
    public int ScreenY;
    public int targetFPS;
    public int howManyLevelsUnlocked;
    public int diedAndWatchedAdForExtraLives;
    public int AspectRatioScreen;
    /// <summary>
    /// GameCtrl.gotExtraCatDollars shows this value doubled: 15 shows as 30.
    /// </summary>
    public int catDollarsTotalThisLevel;
    public int howManyLivesYouHadWhenTheBossWasReached;
    public int howManyAdsWatched;
    public int tileColor;

    public float newAnimationSpeed;
    public float musicVolume;
    public float soundVolume;
    public float totalTimePlayed;

    public bool[] arNupirktaSpalva;
    public bool[] arNupirktasPriedas;
    public bool[] arNupirktasKostiumas;
    public bool[] arZvaigzduteUzdirbta;
    public bool[] arKarunaUzdirbta;
    public bool[] arJauGavoAchievementUzPilanLygosBaigima;
}
