// Stand-in for UnityEngine.Behaviour (the Unity engine can't run here).
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;
    }
}
