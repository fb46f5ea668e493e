// Stand-in for UnityEngine.KeyCode (the Unity engine can't run here).
namespace UnityEngine
{
    public enum KeyCode { R }
}
