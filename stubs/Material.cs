// Stand-in for UnityEngine.Material (the Unity engine can't run here): a named material.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
