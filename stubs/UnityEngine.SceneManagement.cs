// Stand-in for the game engine's scene manager (UnityEngine.SceneManagement): scenes are the code
// that World.scenes holds by build index; a single load clears what DontDestroyOnLoad does not keep.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>Loads at the end of this frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => World.loads.Add((sceneBuildIndex, false, null, World.frame));

        /// <summary>A name that no scene has loads nothing.</summary>
        public static void LoadScene(string sceneName)
        {
            if (World.sceneIndexes.TryGetValue(sceneName, out int index)) LoadScene(index);
        }

        /// <summary>Done at the end of a later frame than this one.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            var operation = new AsyncOperation();
            World.loads.Add((sceneBuildIndex, mode == LoadSceneMode.Additive, operation, World.frame));
            return operation;
        }

        public static Scene GetActiveScene() => new Scene { buildIndex = World.activeScene };
    }
}
