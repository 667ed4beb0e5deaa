using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the level again, skips it or leaves it. Reloading the game scene makes AnyManager load the
/// level anew. DiedOnThisLevel is set only for a level played again after the player died on it,
/// so the coins taken on the earlier try stay hidden; any other start shows them all again.
/// </summary>
public class SceneManageris : MonoBehaviour
{
    public bool reloadPressed;
    public int menuScene;

    public void ReloadENDLevels()
    {
        Load(reloadPressed ? SceneManager.GetActiveScene().buildIndex : menuScene, reloadPressed);
    }

    public void ReloadPress()
    {
        Load(SceneManager.GetActiveScene().buildIndex, false);
    }

    public void SkipScene()
    {
        DataCtrl.instance.data.LevelToLoad++;
        Load(SceneManager.GetActiveScene().buildIndex, false);
    }

    public void ResetScene()
    {
        Load(SceneManager.GetActiveScene().buildIndex, false);
    }

    private void Load(int scene, bool diedOnThisLevel)
    {
        DataCtrl.instance.data.DiedOnThisLevel = diedOnThisLevel;
        if (!diedOnThisLevel)
        {
            DataCtrl.instance.catDollarsList.Clear();
        }
        SceneManager.LoadScene(scene);
    }
}
