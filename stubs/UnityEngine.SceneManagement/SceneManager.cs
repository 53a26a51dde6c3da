/*
 * Stand-in for Unity's scene manager (not Unity itself). Scene files are not loaded: a load
 * records the scene asked for as the active scene's name and unloads the current scene's objects,
 * except those kept by DontDestroyOnLoad; the host then builds the new scene's objects.
 */
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            Engine.UnloadScene();
            active.name = sceneName;
        }

        /// <summary>Loads as LoadScene does; the operation reports done on the next frame.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
            return new AsyncOperation { doneFrame = Time.frameCount + 1 };
        }
    }
}
