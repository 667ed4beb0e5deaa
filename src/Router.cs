/*
 * Forwards UI button calls to GameCtrl, SceneManageris, DataCtrl, UnityAdsCtrl and
 * PlayGamesScript, so buttons can target this one component. The SceneManageris instance is looked
 * up in Start, so the scene methods need one in the scene and can't run before Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Router : MonoBehaviour
{
    SceneManageris sceneManager;
    void Start()
    {
        sceneManager = FindObjectOfType(typeof(SceneManageris)) as SceneManageris;
    }
    public void ShowPausePanel()
    {
        GameCtrl.instance.ShowPausePanel();
    }
    public void HidePausePanel()
    {
        GameCtrl.instance.HidePausePanel();
    }
    /// <summary>
    /// ReloadingScene and GoToMenu differ only in the reloadPressed value they set before
    /// ReloadENDLevels. Both then call GameCtrl's ReloadingScene.
    /// </summary>
    public void ReloadingScene()
    {
        sceneManager.reloadPressed = true;
        sceneManager.ReloadENDLevels();
        GameCtrl.instance.ReloadingScene();
    }
    /// <summary>
    /// Goes through ReloadPress instead of setting reloadPressed directly.
    /// </summary>
    public void btnReloadScene()
    {
        sceneManager.ReloadPress();
        GameCtrl.instance.ReloadingScene();
    }

    public void StartingData()
    {
        GameCtrl.instance.StartingData();
    }
    public void GoToMenu()
    {
        sceneManager.reloadPressed = false;
        sceneManager.ReloadENDLevels();
        GameCtrl.instance.ReloadingScene();
    }

    public void StartingDataDelayed()
    {
        // StartingData runs after a 0.3 s wait instead of at once.
        StartCoroutine(TapsAndLivesReset());
    }
    public void SkipScene()
    {
        sceneManager.SkipScene();
    }
    public void ResetScene()
    {
        sceneManager.ResetScene();
    }

    IEnumerator TapsAndLivesReset()
    {
        yield return new WaitForSeconds(0.3f);
        GameCtrl.instance.StartingData();
    }
    public void DiedAndNoSecondChance()
    {
        GameCtrl.instance.DiedAndNoSecondChance();
    }
    public void Extra15LivesForAd()
    {
        // The extra-lives flag is set only when diedAndWatchedAdForExtraLives is below 1 and
        // giveUpBonus is false. The rewarded ad is shown either way.
        if (DataCtrl.instance.data.diedAndWatchedAdForExtraLives < 1 && DataCtrl.instance.data.giveUpBonus == false)
        {
            DataCtrl.instance.data.get15ExtraLives = true;
        }
        UnityAdsCtrl.instance.ShowRewardedVideoAdUnity();
    }
    public void DoubleCatDollars()
    {
        DataCtrl.instance.data.doubleCatDollars = true;
        UnityAdsCtrl.instance.ShowRewardedVideoAdUnity();
    }
    public void ShowCurrentLevelLeaderboard()
    {
        PlayGamesScript.ShowCustomLeaderboard();
    }
    public void GiveUp()
    {
        GameCtrl.instance.DidNotChooseGiveU();
    }
}
