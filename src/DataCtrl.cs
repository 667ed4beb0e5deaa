/*
 * Keeps the game's saved state in a singleton that survives scene loads: the first instance is
 * kept with DontDestroyOnLoad and later copies are destroyed. GameData is read from and written to
 * game.json under the persistent data path. OnEnable loads it or writes defaults, and quitting
 * adds the session's play time and saves. It also draws random levels without repeats, counts cat
 * dollars, and fades the background music with realtime coroutines.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Collections;

public class DataCtrl : MonoBehaviour {
    public AudioSource audioSource;
    public AudioSource soundSource;


    public static DataCtrl instance;

    public GameData data;

    public List<int> catDollarsList = new List<int>();

    public AudioClip bosoMuzika;
    public AudioClip reguliariMuzika;

    private string dataFilePath;

    public int randomNumber;
    private int j;

    public int sceneForLoading;

    public int rangeOfLevels;
    public int listLength;

    private List<int> list = new List<int>();

    private float laikas;

    private bool deactivateMusic;



    // Use this for initialization
    void Awake () {


        useGUILayout = false;

        if (instance == null)
        {
            instance = this;

            DontDestroyOnLoad(gameObject);

        }
        else {

            Destroy(gameObject);
            
        }
        // Set in Awake so the path exists when OnEnable, which Unity runs right after Awake, calls
        // RefreshData.
        dataFilePath = Application.persistentDataPath + "/game.json";

  
    }



    void Start () {

        data.BossBattleOnThisLevel = false;
        RandomBegin();
        Screen.SetResolution(data.ScreenX, data.ScreenY, true);
        Application.targetFrameRate = data.targetFPS;
        

        StartingLives();

        audioSource.volume = instance.data.musicVolume;
        
    }


    /// <summary>
    /// Fills the pool and resets the draw count. For example, rangeOfLevels 10 and randomRange 3
    /// give 10, 11 and 12.
    /// </summary>
    public void RandomBegin () {

        list.RemoveAll(item => true);

       for(int i = rangeOfLevels; i < rangeOfLevels + data.randomRange; i++)
        {
            list.Add(i);


        }
        j = 0;
       


    }


    /// <summary>
    /// Each draw removes its pick. After randomRange draws, or when canRandomize is false,
    /// sceneForLoading repeats the last number.
    /// </summary>
    public void RandomLevel () {

        if(data.canRandomize && j < data.randomRange)
       
        {

            j++;
            int randomIndex = Random.Range(0, list.Count);
            randomNumber = list[randomIndex];
            list.RemoveAt(randomIndex);
        }

        sceneForLoading = randomNumber;
       


    }


    /// <summary>
    /// A missing file means a first run or a reset. Defaults are filled in and saved at once, which
    /// LoadData does not do.
    /// </summary>
    public void RefreshData () {

        if (File.Exists (dataFilePath)) {

 
             data = JsonUtility.FromJson<GameData> (File.ReadAllText (dataFilePath));
        
        }
        else {

            //first time app or reset
            data.tapsCount = 0;
            data.lives = 10;
            data.startingLivesStoreBonus = 0;
            data.catDollars = 0;
            data.savedTapsCount = 0;
            data.SkipScene = 0;

            data.arNupirktaSpalva = new bool [9];
            data.arNupirktaSpalva [0] = true;

            
            data.arNupirktasPriedas = new bool [23];
            data.arNupirktasPriedas [0] = true;

            data.arNupirktasKostiumas = new bool [5];
            data.arNupirktasKostiumas [0] = true;

            data.arZvaigzduteUzdirbta = new bool [36];

            data.arKarunaUzdirbta = new bool [12];

            data.arJauGavoAchievementUzPilanLygosBaigima = new bool [13];

            data.kiekLivesBonusuPirkta = 0;
            data.ScreenX = 1664;
            data.ScreenY = 936;
            data.targetFPS = 60;
            data.howManyLevelsUnlocked = 0;
            data.musicVolume = 0.4f;
            data.soundVolume = 1f;
            data.totalTimePlayed = 0f;
            data.showKomiksa = true;
            SaveData ();
        } 


    }
    public void SaveData () {

        File.WriteAllText (dataFilePath, JsonUtility.ToJson (data));


    }
    public void LoadData () {

          if (File.Exists (dataFilePath)) {

             data = JsonUtility.FromJson<GameData> (File.ReadAllText (dataFilePath));
        
        }
        
   

    }

    void OnEnable () {

        RefreshData ();

    }   	

    void OnDisable () {



    }
   
                         

    void OnApplicationQuit () {

        SaveTimeBeforeQuitting ();



        SaveData ();



    }


//increases lives after restart collecting starting lives bonus
  public void StartingLives () {

    // Lives are set, not added to: each call gives 10 plus the bought bonus, then saves.
    data.lives = 10 + instance.data.startingLivesStoreBonus;
    SaveData ();



  }


//checks how many cat dollars left in the level and keeps count for level three, that catDollarsList.Count == 0
    public void CheckCatDollarsListLength () {


    // Adds to the running total, so each call counts the dollars still left in the list.
    listLength += catDollarsList.Count;
      
     
  }


   public void ActivateBackgroundMusic () {

        // Stopping all coroutines first keeps a running fade-out from fighting the new fade-in.
        StopAllCoroutines ();
        deactivateMusic = false;
        audioSource.clip = reguliariMuzika;
        audioSource.enabled = true;
        StartCoroutine (GarsejaMuzika ());

       
      

  }

   public void DeactivateBackgroundMusic () {
       


        StopAllCoroutines ();
        deactivateMusic = true;
        StartCoroutine (TylstaMuzika ());


       


  }

    private void SaveTimeBeforeQuitting () {


        // realtimeSinceStartup covers the whole session, so this is added only once, at quit.
        data.totalTimePlayed += Time.realtimeSinceStartup;


    }

    public void PeriodicTimeCheck () {

        laikas = data.totalTimePlayed + Time.realtimeSinceStartup;
        
    }

   



/// <summary>
/// Raises the volume by 0.07 every 0.05 s. With musicVolume 0.4 it takes six steps and ends at
/// 0.42. Realtime waits keep it running while timeScale is 0.
/// </summary>
public IEnumerator GarsejaMuzika () {





    audioSource.volume = 0f;

        

            while (audioSource.volume < data.musicVolume)
            {
            
                audioSource.volume += 0.07f;
           
            
                 yield return new WaitForSecondsRealtime(0.05f);

            }


    }
   

   

    public IEnumerator TylstaMuzika () {



        while (audioSource.volume > 0)
        {

            audioSource.volume -= 0.07f;
            yield return new WaitForSecondsRealtime(0.05f);


        }

        // Only a fade started by DeactivateBackgroundMusic disables the source and stops the sound
        // effects.
        if (deactivateMusic)
        {

            deactivateMusic = false;
            audioSource.enabled = false;
            soundSource.Stop();
        }



    }

}
