/*
 * Scene tests for Router, GameCtrl and UnityAdsCtrl in the game scene that GameScene() builds at
 * build index 372. They cover pause, restart, skip and menu, the delayed data reset, the second
 * chance and give up flows, rewarded and regular ads whose outcome is set through
 * Advertisement.nextResult, leaderboard choice, and AnyManager loading a level on top. Many tests
 * call a Router method, run frames, then check the data, the panels or which GameCtrl instance is
 * current.
 */
using System.Collections.Generic;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class GameSceneTests : GameTest
{
    [Fact]
    public void PauseAndResume()
    {
        var router = GameScene();
        // Sets a known unpaused state before pausing.
        GameCtrl.instance.isPaused = false;
        router.ShowPausePanel();
        Assert.True(GameCtrl.instance.isPaused && GameCtrl.instance.pausePanel.activeSelf);
        // Pausing freezes Time.timeScale at 0, and resuming brings it back to 1.
        Assert.Equal(0f, Time.timeScale);
        router.HidePausePanel();
        Assert.False(GameCtrl.instance.isPaused || GameCtrl.instance.pausePanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void RestartAfterDeathKeepsTheCoinsTakenAndAFreshStartShowsThemAll()
    {
        var coins = new List<CatDollar_Ctrl>();
        GameScene(() =>
        {
            // The callback runs on every load of the scene, so the list is emptied and refilled
            // with the new coin objects; the lambda runs inside Add, so each coin gets the current
            // i, 1 or 2.
            coins.Clear();
            for (int i = 1; i <= 2; i++) coins.Add(Add<CatDollar_Ctrl>(c => { c.catDollarNo = i; c.catDollar = c.gameObject; }));
        });
        Touch(coins[0], "Player");
        // A reload after death keeps coin 1 hidden in the new scene while coin 2 shows again.
        Find<Router>().ReloadingScene();
        Run(2f / 60f);
        Assert.True(Data().DiedOnThisLevel);
        Assert.False(coins[0].gameObject.activeSelf);
        Assert.True(coins[1].gameObject.activeSelf);
        // The reload button is a fresh start: the death flag is cleared, both coins show, and the
        // list holds coin numbers 1 and 2.
        Find<Router>().btnReloadScene();
        Run(2f / 60f);
        Assert.False(Data().DiedOnThisLevel);
        Assert.True(coins[0].gameObject.activeSelf && coins[1].gameObject.activeSelf);
        Assert.Equal(new[] { 1, 2 }, DataCtrl.instance.catDollarsList);
    }

    [Fact]
    public void GoToMenuLeavesTheLevelWithTimeRunning()
    {
        GameScene().GoToMenu();
        Run();
        // GameScene sets menuScene to 2, so the menu is build index 2; time runs at 1 and the
        // level's GameCtrl is gone.
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(GameCtrl.instance == null);
    }

    [Fact]
    public void SkipMovesToTheNextLevelAndResetPlaysTheSameAgain()
    {
        Data().LevelToLoad = 4;
        var game = GameCtrl.instance;
        GameScene().SkipScene();
        Run(2f / 60f);
        // Skip moves LevelToLoad from 4 to 5 and builds a new GameCtrl; Reset builds another while
        // the level stays 5.
        Assert.Equal(5, Data().LevelToLoad);
        Assert.NotSame(game, GameCtrl.instance);
        game = GameCtrl.instance;
        Find<Router>().ResetScene();
        Run();
        Assert.Equal(5, Data().LevelToLoad);
        Assert.NotSame(game, GameCtrl.instance);
    }

    [Fact]
    public void TapsAndLivesResetThreeTenthsOfASecondAfterThePress()
    {
        var router = GameScene();
        GameCtrl.instance.isPaused = false;
        Data().tapsCount = 5;
        Data().lives = 2;
        router.StartingDataDelayed();
        Run(0.25f);
        // At 0.25 s nothing has changed yet; by about 0.35 s taps are 0 and lives are back to 10.
        Assert.Equal(5, Data().tapsCount);
        Run(0.1f);
        Assert.Equal((0, 10), (Data().tapsCount, Data().lives));
    }

    [Fact]
    public void DiedWithNoSecondChanceStartsTheRunOver()
    {
        var router = GameScene();
        var game = GameCtrl.instance;
        game.panelSecondChance.SetActive(true);
        Data().lives = 0;
        router.DiedAndNoSecondChance();
        // The panel closes and lives go from 0 to 10 at once; after one frame a new GameCtrl shows
        // the scene was loaded again.
        Assert.False(game.panelSecondChance.activeSelf);
        Assert.Equal(10, Data().lives);
        Run();
        Assert.NotSame(game, GameCtrl.instance);
    }

    [Fact]
    public void ExtraLivesForTheFirstAdOnlyAndNotAfterGivingUp()
    {
        var router = GameScene();
        var data = Data();
        data.giveUpBonus = true;
        router.Extra15LivesForAd();
        // With giveUpBonus set, no lives are granted.
        Assert.False(data.gotTheExtraLives);
        data.giveUpBonus = false;
        router.Extra15LivesForAd();
        Assert.True(data.gotTheExtraLives);
        // The first ad grants the lives, counts 1 on diedAndWatchedAdForExtraLives and clears
        // get15ExtraLives.
        Assert.Equal((1, false), (data.diedAndWatchedAdForExtraLives, data.get15ExtraLives));
        data.gotTheExtraLives = false;
        router.Extra15LivesForAd();
        // With that count already at 1, a further ad leaves gotTheExtraLives false.
        Assert.False(data.gotTheExtraLives);
    }

    [Fact]
    public void DoubledCatDollarsForAnAd()
    {
        var data = Data();
        data.catDollars = 300;
        data.catDollarsTotalThisLevel = 40;
        GameScene().DoubleCatDollars();
        // Only this level's 40 is added again: 300 plus 40 gives 340, and the level text shows the
        // doubled 80.
        Assert.Equal(340, data.catDollars);
        Assert.True(data.alreadyDoubledCatDollars);
        Assert.Equal("80", GameCtrl.instance.catDollarsThisLevelText.text);
        Assert.Equal(1, data.howManyAdsWatched);
        // The ad is counted, and the supporter achievement gets one step.
        Assert.Equal(1, PlayGamesPlatform.Instance.achievementSteps[GPGSIds.achievement_supporter_5]);
    }

    [Fact]
    public void AnAdCompletesTheLevelAfterReachingTheBossWithTwentyLives()
    {
        GameScene();
        var data = Data();
        data.didYouReachTheBoss = true;
        data.howManyLivesYouHadWhenTheBossWasReached = 19;
        UnityAdsCtrl.instance.ShowRewardedVideoAdUnity();
        // Reaching the boss with 19 lives is not enough; with 20 the ad opens the level complete
        // panel.
        Assert.False(GameCtrl.instance.levelCompletePanel.activeSelf);
        data.howManyLivesYouHadWhenTheBossWasReached = 20;
        UnityAdsCtrl.instance.ShowRewardedVideoAdUnity();
        Assert.True(GameCtrl.instance.levelCompletePanel.activeSelf);
        // The save file then holds one watched ad, so the ad also saved the data.
        Assert.Contains("\"howManyAdsWatched\":1", File.ReadAllText(Path.Combine(save, "game.json")));
    }

    [Fact]
    public void SkippedOrFailedAdGrantsNothing()
    {
        var router = GameScene();
        Advertisement.nextResult = ShowResult.Skipped;
        router.Extra15LivesForAd();
        Advertisement.nextResult = ShowResult.Failed;
        router.Extra15LivesForAd();
        router.DoubleCatDollars();
        // Neither a skipped nor a failed ad grants lives or doubled coins, and neither is counted
        // as watched.
        Assert.False(Data().get15ExtraLives || Data().gotTheExtraLives);
        Assert.Equal(0, Data().howManyAdsWatched);
        Data().giveUpBonus = true;
        Advertisement.nextResult = ShowResult.Finished;
        UnityAdsCtrl.instance.ShowRewardedVideoAdUnity();
        // With giveUpBonus set, a finished rewarded ad completes the level.
        Assert.True(GameCtrl.instance.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void RegularAdResumesTimeWhateverTheResult()
    {
        GameScene();
        Time.timeScale = 0f;
        Advertisement.nextResult = ShowResult.Failed;
        UnityAdsCtrl.instance.ShowVideoAdUnity();
        // Time.timeScale goes back to 1 even when the ad fails.
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void WatchButtonWaitsForTheAdAndChecksAgainEachSecond()
    {
        GameScene();
        var game = GameCtrl.instance;
        game.isPaused = false;
        Advertisement.isInitialized = false;
        UnityAdsCtrl.instance.CheckIfRewardedVideoAdLoadedUnity();
        Assert.Equal("Ad still loading, please wait", game.adStillLoadingText.text);
        // While ads are not initialized, the button is disabled and a waiting message shows.
        Assert.False(game.btnRewardVideo.interactable);
        Advertisement.isInitialized = true;
        Run(1.05f);
        // Just over one second later the check runs again, finds the ads ready, clears the text
        // and enables the button.
        Assert.Equal("", game.adStillLoadingText.text);
        Assert.True(game.btnRewardVideo.interactable);
    }

    [Fact]
    public void GiveUpDeclinedDropsTheBonusAndPlayGoesOn()
    {
        var router = GameScene();
        Data().giveUpBonus = true;
        GameCtrl.instance.panelGiveUp.SetActive(true);
        router.GiveUp();
        // Declining clears giveUpBonus, closes the panel and leaves the game unpaused.
        Assert.False(Data().giveUpBonus || GameCtrl.instance.panelGiveUp.activeSelf || GameCtrl.instance.isPaused);
    }

    [Fact]
    public void LeaderboardOfTheLevelInPlay()
    {
        var router = GameScene();
        Data().LevelToLoad = 3;
        router.ShowCurrentLevelLeaderboard();
        // A normal level picks its own leaderboard, here level 3.
        Assert.Equal(GPGSIds.leaderboard_level_03, PlayGamesPlatform.Instance.shownLeaderboard);
        Data().loadRandomized = Data().canRandomize = true;
        router.ShowCurrentLevelLeaderboard();
        // Once loadRandomized and canRandomize are both true, the endless mode leaderboard is used
        // instead.
        Assert.Equal(GPGSIds.leaderboard_endless_mode, PlayGamesPlatform.Instance.shownLeaderboard);
    }

    [Fact]
    public void AnyManagerLoadsTheLevelOnTopAndUnpausesOnceItIsLoaded()
    {
        bool loaded = false;
        // The builder for scene 7 records that AnyManager asked for that level.
        World.scenes[7] = () => loaded = true;
        Data().LevelToLoad = 7;
        GameScene(() => Add<AnyManager>());
        Assert.True(loaded && GameCtrl.instance.isPaused);
        Run();
        Assert.False(GameCtrl.instance.isPaused);
        // The level is loaded on top, so scene 372 stays active, and the pause is lifted one frame
        // after loading.
        Assert.Equal(372, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void FirstStartInEasyModeShowsTipsLoadsARandomLevelAndStaysPaused()
    {
        var data = Data();
        data.gameFirstStart = data.easyModeEnabled = data.loadRandomized = data.canRandomize = true;
        data.randomRange = 2;
        DataCtrl.instance.rangeOfLevels = 20;
        GameScene(() => Add<AnyManager>());
        Assert.True(GameCtrl.instance.tipsPanel.activeSelf);
        // With rangeOfLevels 20 and randomRange 2, the random level is 20 or 21.
        Assert.InRange(Find<AnyManager>().sceneToLoad, 20, 21);
        Run(0.1f);
        // With the tips panel open, the game is still paused after 0.1 s.
        Assert.True(GameCtrl.instance.isPaused);
    }
}
