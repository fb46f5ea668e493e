// Stand-in for UnityEngine.RenderSettings (the Unity engine can't run here).
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static Material skybox;
    }
}
