// Stand-in for UnityEngine.Time (the Unity engine can't run here); Engine's frame loop moves it.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }
}
