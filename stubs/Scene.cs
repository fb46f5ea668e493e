// Stand-in for UnityEngine.SceneManagement.Scene (the Unity engine can't run here).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }
}
