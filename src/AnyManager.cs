/*
 * On startup, picks a level index from DataCtrl's saved data, loads that scene additively, and
 * unpauses the game once loading ends. Awake chooses the index, starts the async load, shows tips
 * on a first start, and hands the AsyncOperation to the LoadingScene coroutine, which waits for it
 * to finish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;

public class AnyManager : MonoBehaviour
{
    private GameData data;
    private string dataFilePath2;
    BinaryFormatter bf2;
    private bool gameStart = false;
    public int sceneToLoad;
    public GameObject player;
    public GameObject SceneManageris;
    AsyncOperation sceneLoading;
    void Awake()
    {
        useGUILayout = false;
        bf2 = new BinaryFormatter();
        dataFilePath2 = Application.persistentDataPath + "/game.dat";
        if (!gameStart)
        {
            // With randomizing off, the saved LevelToLoad is used. Randomizing needs both
            // canRandomize and loadRandomized set; any other mix falls back to LevelToLoad.
            if (DataCtrl.instance.data.loadRandomized == false)
            {
                sceneToLoad = DataCtrl.instance.data.LevelToLoad;
            }
            else if (DataCtrl.instance.data.canRandomize == true && DataCtrl.instance.data.loadRandomized == true)
            {
                DataCtrl.instance.RandomLevel();
                sceneToLoad = DataCtrl.instance.sceneForLoading;
                // On a first start, RandomLevel runs again only after sceneToLoad has been read,
                // so the second pick doesn't change the scene loaded here.
                if (DataCtrl.instance.data.gameFirstStart)
                {
                    DataCtrl.instance.RandomLevel();
                }

            }
            else
            {
                sceneToLoad = DataCtrl.instance.data.LevelToLoad;
            }

            // Additive mode keeps the scene that holds this object loaded alongside the level.
            sceneLoading = SceneManager.LoadSceneAsync(sceneToLoad, LoadSceneMode.Additive);
            if (DataCtrl.instance.data.gameFirstStart)
            {
                GameCtrl.instance.TipsStartUp();
            }
            StartCoroutine(LoadingScene());


            gameStart = true;
        }
    }
    public void LoadData()
    {
        DataCtrl.instance.LoadData();
    }

    IEnumerator LoadingScene()
    {
        // sceneLoading is assigned in Awake before this coroutine starts.
        yield return new WaitWhile(() => !sceneLoading.isDone);
        // The game stays paused only when easy mode is on and it is a first start. Easy mode on
        // without a first start still unpauses.
        if (!DataCtrl.instance.data.easyModeEnabled || !DataCtrl.instance.data.gameFirstStart)
        {
            GameCtrl.instance.isPaused = false;
        }
    }


}
