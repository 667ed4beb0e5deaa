/*
 * Tests of the data controller: first-start defaults and a save and reload through the save
 * folder, lives on each start, random level draws, music fades, time added on quit, and the coin
 * list length. Each test gets the shared data through Data(), sets fields, runs frames with Run(),
 * then checks the result.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
    [Fact]
    public void FirstStartSavesDefaultsThatALaterStartReadsBack()
    {
        var data = Data();
        // On a first start the defaults are ten lives, a 1664 by 936 screen and 60 frames per
        // second.
        Assert.Equal((10, 1664, 936, 60), (data.lives, data.ScreenX, data.ScreenY, data.targetFPS));
        // Entry 0 of each of the three arrays starts true.
        Assert.True(data.arNupirktaSpalva[0] && data.arNupirktasPriedas[0] && data.arNupirktasKostiumas[0]);
        data.catDollars = 7;
        Add<SaveDataButton>().SaveData();
        // Resetting the world onto the same save folder acts as a new start, so the 7 coins come
        // back only if SaveData wrote them to disk.
        World.Reset(save);
        Assert.Equal(7, Data().catDollars);
        // Zeroing the value in memory first shows that LoadData takes the 7 from the file.
        DataCtrl.instance.data.catDollars = 0;
        DataCtrl.instance.LoadData();
        Assert.Equal(7, Data().catDollars);
    }

    [Fact]
    public void EveryStartGivesTenLivesPlusTheBoughtBonus()
    {
        var data = Data();
        // The 2 lives left are replaced, not added to: 10 plus the bonus of 5 gives 15.
        data.startingLivesStoreBonus = 5;
        data.lives = 2;
        Run();
        Assert.Equal(15, Data().lives);
    }

    [Fact]
    public void RandomLevelsDrawEachSceneOnceThenRepeatTheLast()
    {
        Data().randomRange = 3;
        DataCtrl.instance.rangeOfLevels = 5;
        Run();
        // While canRandomize is still false, RandomLevel leaves sceneForLoading at 0.
        DataCtrl.instance.RandomLevel();
        Assert.Equal(0, DataCtrl.instance.sceneForLoading);
        Data().canRandomize = true;
        var drawn = new List<int>();
        for (int i = 0; i < 4; i++)
        {
            DataCtrl.instance.RandomLevel();
            drawn.Add(DataCtrl.instance.sceneForLoading);
        }
        // With rangeOfLevels 5 and randomRange 3, the first three draws are scenes 5, 6 and 7 in
        // any order, each drawn once.
        Assert.Equal(new[] { 5, 6, 7 }, drawn.Take(3).OrderBy(n => n));
        Assert.Equal(drawn[2], drawn[3]);
    }

    [Fact]
    public void MusicFadesInToItsVolumeAndOutUntilStopped()
    {
        Data().musicVolume = 0.4f;
        var ctrl = DataCtrl.instance;
        Run();
        ctrl.reguliariMuzika = new AudioClip();
        ctrl.ActivateBackgroundMusic();
        Assert.Same(ctrl.reguliariMuzika, ctrl.audioSource.clip);
        // After 0.2 s the volume is only partway to 0.4; after 0.3 s more it has reached 0.4, with
        // a little overshoot allowed.
        Run(0.2f);
        Assert.InRange(ctrl.audioSource.volume, 0.1f, 0.39f);
        Run(0.3f);
        Assert.InRange(ctrl.audioSource.volume, 0.4f, 0.47f);
        ctrl.DeactivateBackgroundMusic();
        Run(0.1f);
        // A tenth of a second into the fade out the source is still enabled; only after the fade
        // ends is the volume 0 and the source disabled.
        Assert.True(ctrl.audioSource.enabled);
        Run(0.5f);
        Assert.Equal(0f, ctrl.audioSource.volume);
        Assert.False(ctrl.audioSource.enabled || ctrl.soundSource.isPlaying);
    }

    [Fact]
    public void QuitAddsTheSessionTimeAndSaves()
    {
        Data().totalTimePlayed = 10f;
        Run(2f);
        Application.Quit();
        World.Reset(save);
        // Two seconds of frames are added to the stored 10, and the value is read back after a
        // reset, so Quit must also save.
        Assert.Equal(12f, Data().totalTimePlayed, 2);
    }

    [Fact]
    public void CoinsLeftAddToTheListLength()
    {
        Data();
        DataCtrl.instance.catDollarsList.AddRange(new[] { 1, 2 });
        DataCtrl.instance.listLength = 3;
        DataCtrl.instance.CheckCatDollarsListLength();
        // The two entries in the list are added to the length: 3 plus 2 gives 5.
        Assert.Equal(5, DataCtrl.instance.listLength);
    }
}
