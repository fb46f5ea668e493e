// Stand-in for UnityEngine.Input (the Unity engine can't run here): keys that the host passes on.
namespace UnityEngine
{
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }
}
