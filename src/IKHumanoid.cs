/*
 * During the animator's IK pass, pulls both hands toward their target transforms. The weight ramps
 * from 0 to 1 over each loop of the current base-layer state.
 */
using UnityEngine;

public class IKHumanoid : MonoBehaviour
{
    private Animator animator;

    public Transform rightHandTarget;
    public Transform leftHandTarget;

    float percentComplete
    {
        get
        {
            // Keeps only the fraction of the normalized time: 2.25 becomes 0.25, so the weight
            // restarts with each loop.
            return animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1.0f;
        }
    }

    public void Start()
    {
        animator = GetComponent<Animator>();
    }

    private void OnAnimatorIK()
    {
        //right hand to target
        animator.SetIKPosition(AvatarIKGoal.RightHand, rightHandTarget.position);
        animator.SetIKPositionWeight(AvatarIKGoal.RightHand, percentComplete);

        animator.SetIKPosition(AvatarIKGoal.LeftHand, leftHandTarget.position);
        animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, percentComplete);
    }
}
