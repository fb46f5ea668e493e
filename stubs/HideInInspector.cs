// Stand-in for UnityEngine.HideInInspector (the Unity engine can't run here).
namespace UnityEngine
{
    public class HideInInspector : System.Attribute
    {
    }
}
