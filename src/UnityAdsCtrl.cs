using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Single ad controller that survives scene loads and routes each finished rewarded ad to exactly
/// one reward.
/// </summary>
public class UnityAdsCtrl : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, not Awake, so scripts reading it during Awake of the first scene still
    /// see null.
    /// </summary>
    public static UnityAdsCtrl instance;

    private string store_id = "UNITY_ADS_GAME_ID";
    private string video_ad = "video";
    private string rewarded_video_ad = "rewardedVideo";


    // Use this for initialization
    void Start () {

        // The first instance persists across scenes; copies placed in later-loaded scenes destroy
        // themselves so only one receives ad callbacks.
        if (instance == null) 
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        } 
        else 
        {
            Destroy (this.gameObject);
        }

        // The second argument turns test mode off.
        Advertisement.Initialize (store_id, false);

    }


    public void ShowVideoAdUnity()
    {
        if (Advertisement.IsReady(video_ad))
        {
            Advertisement.Show(video_ad, new ShowOptions() { resultCallback = HandleRegularVideoAd});
        }
    }


    void HandleRegularVideoAd (ShowResult results)
    {
        switch(results)
        {
        case ShowResult.Failed:
            break;

        case ShowResult.Skipped:
            break;

        case ShowResult.Finished:
            break;
        }

        // Game time resumes for every outcome, including failed and skipped ads.
        Time.timeScale = 1f;
    }




    // Function triggered when user wants to watch ad and earn rewards
    public void ShowRewardedVideoAdUnity()
    {
        
        
        // If ad loaded show it to the user
        if(Advertisement.IsReady(rewarded_video_ad))
        {
            Advertisement.Show(rewarded_video_ad, new ShowOptions() { resultCallback = HandleAdResult});
        }



    }


    /// <summary>
    /// Only a finished ad grants a reward. Failed or skipped clears the +15 lives and doubled cat
    /// dollars requests so a later finished ad cannot grant them.
    /// </summary>
    private void HandleAdResult(ShowResult result)
    {
        switch(result)
        {
        case ShowResult.Failed:
             
            DataCtrl.instance.data.get15ExtraLives = false;
            DataCtrl.instance.data.doubleCatDollars = false;
            break;

        case ShowResult.Skipped:

            DataCtrl.instance.data.get15ExtraLives = false;
            DataCtrl.instance.data.doubleCatDollars = false;

            break;

        case ShowResult.Finished:

            HandleRewardsUnity ();
            break;
        }
    }


    // Function called when ad is completed
    public void HandleRewardsUnity()
    {

        // Disable Extra Life panel in a case it was enabled
        if (GameCtrl.instance != null && GameCtrl.instance.secondChacneMenuAcnimator != null) 
        {
            // Closes the second-chance prompt whatever reward follows.
            GameCtrl.instance.secondChacneMenuAcnimator.SetBool ("PirkimoPatvirtinimas", false);

            GameCtrl.instance.panelSecondChance.SetActive (false);
        }



        // Doubling the Total Lives Lost when player has THIS bonus 


        if(DataCtrl.instance.data.doubLivesEnabled == true)
        {
            // These branches are checked in order and are exclusive, so one ad grants one reward:
            // doubled lives first, then extra lives, currency, boss completion, give-up bonus.
            DataCtrl.instance.data.doubleTheLives = true;

            // Now it needs to start the game, at the moment it is in "Boss Alert" 

            DataCtrl.instance.data.timeToStartTheGame = true;

            DataCtrl.instance.data.calculateTotalLivesLostWithBonus = true;

        }



        // Playe wants to watch an Ad to get +15 extra lives


        else if(DataCtrl.instance.data.get15ExtraLives == true)
        {
            // The request flag is cleared so the next ad does not grant lives again.
            DataCtrl.instance.data.get15ExtraLives = false;

            DataCtrl.instance.data.gotTheExtraLives = true;

            DataCtrl.instance.data.diedAndWatchedAdForExtraLives++;
        }


        // Player wants to double the cat dollars he collected in the level ... 
        else if(DataCtrl.instance.data.doubleCatDollars == true)
        {
            DataCtrl.instance.data.doubleCatDollars = false;
            DataCtrl.instance.data.alreadyDoubledCatDollars = true;

            // Adds this level's earnings once more, doubling only those: 300 banked plus 40 from
            // the level becomes 340.
            DataCtrl.instance.data.catDollars += DataCtrl.instance.data.catDollarsTotalThisLevel;

            GameCtrl.instance.gotExtraCatDollars ();
        }


        else if (DataCtrl.instance.data.didYouReachTheBoss == true && DataCtrl.instance.data.howManyLivesYouHadWhenTheBossWasReached >= 20) 
        {
            // Reaching the boss with at least 20 lives lets the ad complete the level.
            GameCtrl.instance.LevelCompleted ();
        }


        // If player wants the "Give up Bonus"

        else if (DataCtrl.instance.data.giveUpBonus == true) 
        {
            GameCtrl.instance.LevelCompleted ();
        }



        // Counted for every finished ad, even when no reward branch matched.
        DataCtrl.instance.data.howManyAdsWatched++;

        UIScript.Instance.UnlockAdsWatched();



    }


    // Just double checking if rewarded video ad is loaded
    public void CheckIfRewardedVideoAdLoadedUnity()
    {
        // If ad loaded show the watch button to the user
        if(Advertisement.IsReady(rewarded_video_ad))
        {
            GameCtrl.instance.adStillLoadingText.text = string.Empty;
            GameCtrl.instance.btnRewardVideo.interactable = true;
        }
            
        else
        {
            GameCtrl.instance.adStillLoadingText.text = "Ad still loading, please wait";

            GameCtrl.instance.btnRewardVideo.interactable = false;

            // Each retry reschedules itself a second later, so polling stops only once the ad is
            // ready.
            Invoke ("CheckWhileAdIsLoadedUnity", 1f);
        }



    }




    // Check while video is loaded, special method that is executed after the previous method was executed and player still not seen the ad
    private void CheckWhileAdIsLoadedUnity()
    {
        CheckIfRewardedVideoAdLoadedUnity ();
    }





}
