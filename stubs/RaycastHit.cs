// Stand-in for UnityEngine.RaycastHit (the Unity engine can't run here): where a shot hit.
namespace UnityEngine
{
    public struct RaycastHit
    {
    }
}
