// The start: does the engine's part and no more. It builds in code what the first scene and the
// game scene would hold, runs frames at 60 a second and prints what happens.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Build index under which the game scene's builder is registered; any load of that index runs the
// builder below.
const int GameScene = 372;
// A fresh temporary folder: World.Reset points Application.persistentDataPath at it, so files
// written through PlayerPrefs land there, and the end of the program deletes it with everything in
// it.
var save = Directory.CreateTempSubdirectory("catgame").FullName;
World.Reset(save);
// Set by the game scene's builder and null until that scene loads, which is why the frame loop
// checks it before printing the position.
GameObject cat = null;

World.scenes[0] = () =>
{
    var data = new GameObject("DataCtrl").AddComponent<DataCtrl>();
    data.audioSource = data.gameObject.AddComponent<AudioSource>();
    data.soundSource = data.gameObject.AddComponent<AudioSource>();
    new GameObject("UnityAdsCtrl").AddComponent<UnityAdsCtrl>();
    var fading = new GameObject("FadingScreen").AddComponent<FadingScreenCtrl>();
    fading.fadeImage = fading.gameObject.AddComponent<Image>();
    new GameObject("Splash").AddComponent<ContinueSplashScreen>().fadingScreenCtrl = fading;
};

World.scenes[GameScene] = () =>
{
    var game = new GameObject("GameCtrl").AddComponent<GameCtrl>();
    // Panels start inactive (see Panel), so GameCtrl's show methods make them appear by activating
    // them.
    game.tipsPanel = Panel("Tips");
    game.pausePanel = Panel("Pause");
    game.panelSecondChance = Panel("SecondChance");
    game.panelGiveUp = Panel("GiveUp");
    game.levelCompletePanel = Panel("LevelComplete");
    game.secondChacneMenuAcnimator = game.panelSecondChance.AddComponent<Animator>();
    game.adStillLoadingText = game.panelSecondChance.AddComponent<Text>();
    game.btnRewardVideo = game.panelSecondChance.AddComponent<Button>();
    game.catDollarsThisLevelText = game.levelCompletePanel.AddComponent<Text>();
    new GameObject("SceneManageris").AddComponent<SceneManageris>();
    new GameObject("Router").AddComponent<Router>();
    new GameObject("UIScript").AddComponent<UIScript>();

    var platform = new GameObject("Platform") { tag = "Platform" };
    cat = new GameObject("Cat") { tag = "Player" };
    cat.AddComponent<Rigidbody2D>();
    cat.AddComponent<SpriteRenderer>();
    var player = cat.AddComponent<PlayerCtrl>();
    player.playerSpeed = 2f;
    player.canvass = new GameObject("JumpMeter");
    player.powerBar = player.canvass.AddComponent<Slider>();
    cat.AddComponent<CatCtrlBoss>();
    var feet = new GameObject("Feet") { tag = "PlayerFeet" };
    // Parenting keeps the feet's offset from the cat, so the feet move with it.
    feet.transform.parent = cat.transform;
    feet.AddComponent<FeetCtrl>().player = cat;
    // Nothing in World detects contacts, so Contacts sends the feet a trigger message with the
    // platform's collider at every physics step.
    var contacts = platform.AddComponent<Contacts>();
    contacts.feet = feet;
    contacts.platform = platform.AddComponent<BoxCollider2D>();

    new GameObject("AnyManager").AddComponent<AnyManager>();
};

World.scenes[1] = () => Console.WriteLine("level 1 loaded on top of the game scene");

// LoadScene only queues the load; the Step after it builds scene 0 at the end of that frame.
SceneManager.LoadScene(0);
World.Step();
// The menu, which is not among these scripts, would have chosen the level to play.
DataCtrl.instance.data.LevelToLoad = 1;
Console.WriteLine($"first scene: {SceneManager.GetActiveScene().buildIndex}, lives {DataCtrl.instance.data.lives}");

// Starts at 0, the scene already active, so only a later change of scene prints.
int scene = 0;
// Null matches neither true nor false, so the first frame that has a GameCtrl prints its pause
// state.
bool? paused = null;
// 360 frames of 1/60 s make six seconds of real time, while game time stops whenever GameCtrl
// pauses.
for (int frame = 1; frame <= 360; frame++)
{
    World.Step();
    if (SceneManager.GetActiveScene().buildIndex != scene)
    {
        scene = SceneManager.GetActiveScene().buildIndex;
        var level = UnityEngine.Object.FindObjectOfType(typeof(AnyManager)) as AnyManager;
        Console.WriteLine($"{Time.realtimeSinceStartup:0.00}s: the splash loaded scene {scene}; AnyManager loads level {level.sceneToLoad}");
    }
    // GameCtrl.instance is static and outlives its scene; the Object == operator makes a destroyed
    // one compare equal to null, so this skips it.
    if (GameCtrl.instance != null && GameCtrl.instance.isPaused != paused)
    {
        paused = GameCtrl.instance.isPaused;
        Console.WriteLine($"{Time.realtimeSinceStartup:0.00}s: game {(paused.Value ? "paused" : "unpaused")}, lives {DataCtrl.instance.data.lives}");
    }
    // Every 30 frames, which is half a second of real time.
    if (cat != null && frame % 30 == 0) Console.WriteLine($"{Time.realtimeSinceStartup:0.00}s: the cat is at {cat.transform.position}");
}
// Quit sends OnApplicationQuit to every live script before the played time is read.
Application.Quit();
Console.WriteLine($"quit: {DataCtrl.instance.data.totalTimePlayed:0.00}s played, saved");
Directory.Delete(save, true);

// Inactive from the start, so a script added to a panel gets no Awake until the panel is
// activated.
GameObject Panel(string name)
{
    var panel = new GameObject(name);
    panel.SetActive(false);
    return panel;
}

// Plays the physics of the game scene: the cat's feet stand on the platform at every physics step.
class Contacts : MonoBehaviour
{
    public GameObject feet;
    public Collider2D platform;

    /// <summary>
    /// World.Step runs FixedUpdate only while timeScale is above 0, so a paused game sends no
    /// contacts; SendMessage calls OnTriggerStay2D on every script of the feet, with the platform
    /// collider as its argument.
    /// </summary>
    void FixedUpdate() => feet.SendMessage("OnTriggerStay2D", platform);
}
