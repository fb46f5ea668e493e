// Stand-in for UnityEngine.AnimatorStateInfo (the Unity engine can't run here).
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }
}
