using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game scene's controller: pause, its panels, starting over and the rewards that ads grant,
/// all through DataCtrl's save data. The scene stays paused until AnyManager has loaded its level.
/// </summary>
public class GameCtrl : MonoBehaviour
{
    public static GameCtrl instance;

    public GameObject tipsPanel;
    public GameObject pausePanel;
    public GameObject panelSecondChance;
    public GameObject panelGiveUp;
    public GameObject levelCompletePanel;
    public Animator secondChacneMenuAcnimator;
    public Text adStillLoadingText;
    public Button btnRewardVideo;
    public Text catDollarsThisLevelText;

    private bool paused;

    /// <summary>
    /// Pausing stops the game's time and unpausing lets it run again.
    /// </summary>
    public bool isPaused
    {
        get { return paused; }
        set
        {
            paused = value;
            Time.timeScale = value ? 0f : 1f;
        }
    }

    void Awake()
    {
        instance = this;
        isPaused = true;
    }

    public void TipsStartUp()
    {
        tipsPanel.SetActive(true);
    }

    public void ShowPausePanel()
    {
        pausePanel.SetActive(true);
        isPaused = true;
    }

    public void HidePausePanel()
    {
        pausePanel.SetActive(false);
        isPaused = false;
    }

    // Time runs again for the scene being loaded next.
    public void ReloadingScene()
    {
        isPaused = false;
    }

    public void StartingData()
    {
        DataCtrl.instance.data.tapsCount = 0;
        DataCtrl.instance.StartingLives();
    }

    public void DiedAndNoSecondChance()
    {
        panelSecondChance.SetActive(false);
        StartingData();
        ReloadingScene();
        (FindObjectOfType(typeof(SceneManageris)) as SceneManageris).ResetScene();
    }

    // The player turned the give-up offer down, so the bonus is dropped and play goes on.
    public void DidNotChooseGiveU()
    {
        DataCtrl.instance.data.giveUpBonus = false;
        panelGiveUp.SetActive(false);
        isPaused = false;
    }

    public void LevelCompleted()
    {
        levelCompletePanel.SetActive(true);
        DataCtrl.instance.SaveData();
    }

    // Shows this level's cat dollars doubled by the ad.
    public void gotExtraCatDollars()
    {
        catDollarsThisLevelText.text = (DataCtrl.instance.data.catDollarsTotalThisLevel * 2).ToString();
    }
}
