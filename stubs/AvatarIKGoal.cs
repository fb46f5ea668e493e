// Stand-in for UnityEngine.AvatarIKGoal (the Unity engine can't run here).
namespace UnityEngine
{
    public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }
}
