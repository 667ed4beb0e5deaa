/*
 * Base class for the scene tests: each test gets its own temporary save folder, and the
 * constructor resets the world onto it. Helpers create components as a scene would, step frames,
 * send trigger messages, reuse or create the data controller, and register and load the game
 * scene. Dispose deletes the folder and then fails the test on any script error.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh world and save folder, removes the folder, and fails if a script threw.</summary>
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// CreateTempSubdirectory gives a new, unique folder each time, and xUnit builds a new instance
    /// for each test.
    /// </summary>
    protected readonly string save = Directory.CreateTempSubdirectory("catgame").FullName;
    protected GameTest() => World.Reset(save);

    public void Dispose()
    {
        // The folder is deleted before the error check, so it is removed even when that assertion
        // fails.
        Directory.Delete(save, true);
        Assert.Empty(World.errors);
    }

    /// <summary>A new object with the component, its fields set before Awake as a scene sets them.</summary>
    protected static T Add<T>(Action<T> set = null, string tag = "Untagged") where T : Component, new()
    {
        var go = new GameObject(typeof(T).Name) { tag = tag };
        go.SetActive(false);
        var c = go.AddComponent<T>();
        set?.Invoke(c);
        go.SetActive(true);
        return c;
    }

    protected static T On<T>(Component c) where T : Component, new() => c.gameObject.AddComponent<T>();
    /// <summary>
    /// The frame count is seconds over frame, rounded, and at least 1: 0.25 s gives 15 frames, 1.05
    /// s gives 63, and 0 gives one frame.
    /// </summary>
    protected static void Run(float seconds = 0f, float frame = 1f / 60f) => World.Step(frame, Math.Max(1, (int)Math.Round(seconds / frame)));
    /// <summary>
    /// The other side of the contact is a new BoxCollider2D with the given tag, passed as the
    /// message argument.
    /// </summary>
    protected static void Touch(Component c, string tag, string message = "OnTriggerEnter2D") => c.gameObject.SendMessage(message, Add<BoxCollider2D>(null, tag));
    protected static GameObject Panel() { var p = new GameObject(); p.SetActive(false); return p; }
    protected static T Find<T>() where T : UnityEngine.Object => (T)UnityEngine.Object.FindObjectOfType(typeof(T));
    protected static string[] Children(Component c) => World.objects.Where(o => o.transform.parent == c.transform).Select(o => o.name).ToArray();
    /// <summary>
    /// Reuses the live DataCtrl if there is one, so repeated calls in a test share one data object;
    /// otherwise it creates one with its two audio sources.
    /// </summary>
    protected static GameData Data() => (DataCtrl.instance != null ? DataCtrl.instance : Add<DataCtrl>(d => { d.audioSource = On<AudioSource>(d); d.soundSource = On<AudioSource>(d); })).data;

    protected static PlayerCtrl Cat() => Add<PlayerCtrl>(p =>
    {
        On<Rigidbody2D>(p);
        On<SpriteRenderer>(p);
        p.canvass = new GameObject();
        // The power bar slider sits on a separate canvass object.
        p.powerBar = p.canvass.AddComponent<Slider>();
    }, "Player");

    /// <summary>The game scene at build index 372, loaded over the kept DataCtrl and UnityAdsCtrl.</summary>
    protected static Router GameScene(Action level = null)
    {
        Data();
        // The ads controller is created only once and kept across scene loads.
        if (UnityAdsCtrl.instance == null) Add<UnityAdsCtrl>();
        // Registers a builder that the world runs on each load of 372; the level callback runs
        // last, so its objects are rebuilt with every reload.
        World.scenes[372] = () =>
        {
            Add<GameCtrl>(g =>
            {
                g.tipsPanel = Panel(); g.pausePanel = Panel(); g.panelSecondChance = Panel(); g.panelGiveUp = Panel(); g.levelCompletePanel = Panel();
                g.secondChacneMenuAcnimator = On<Animator>(g);
                g.adStillLoadingText = On<Text>(g);
                g.btnRewardVideo = On<Button>(g);
                g.catDollarsThisLevelText = On<Text>(g);
            });
            Add<SceneManageris>(s => s.menuScene = 2);
            Add<UIScript>();
            Add<Router>();
            level?.Invoke();
        };
        SceneManager.LoadScene(372);
        // Two frames pass before the Router is looked up.
        Run(2f / 60f);
        return Find<Router>();
    }

    /// <summary>
    /// Passes when the distance between the two vectors is under within, 0.02 by default.
    /// </summary>
    protected static void Near(Vector3 expected, Vector3 actual, float within = 0.02f) => Assert.True((expected - actual).magnitude < within, $"{actual} is not {expected}");
}
