// Stand-in for UnityEngine.SceneManagement.SceneManager (the Unity engine can't run here): the
// scene is swapped at the end of the frame, built by the builder that the host registered.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
