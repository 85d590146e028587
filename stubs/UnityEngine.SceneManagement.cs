// Stands in for the Unity engine's scene manager (UnityEngine.SceneManagement): it loads nothing and
// keeps the name of the scene it was asked for.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string requestedScene { get; private set; }

        public static void LoadScene(string sceneName)
        {
            requestedScene = sceneName;
        }
    }
}
