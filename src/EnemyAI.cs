/*
 * Holds an enemy's target civilian and drives its attack cycle. Attack sets isAttacking and fires
 * the "attack1" trigger, and AttackDamage clears the flag and passes the damage to the civilian's
 * DamageHandler. CheckAttackStatus fires the trigger again while the flag is still set.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour
{
    public GameObject targetCivilian;
    private Animator animator;
    public bool isAttacking;

    [HideInInspector]
    public HealthManager civilianHealthManager;
    private void Start()
    {
        civilianHealthManager = targetCivilian.GetComponent<HealthManager>();
        animator = GetComponent<Animator>();
    }

    public void Attack()
    {
        isAttacking = true;
        animator.SetTrigger("attack1");
    }

    public void AttackDamage(float value)
    {
        isAttacking = false;
        // The enemy passes itself as the source, so DamageHandler's "Enemy" tag check plays the
        // civilian's death animation.
        targetCivilian.GetComponent<DamageHandler>().ApplyDamage(value, gameObject);
    }
    /// <summary>
    /// True while the target has not died.
    /// </summary>
    public bool isTargetAlive()
    {
        return !targetCivilian.GetComponent<HealthManager>().playerDead;
    }

    public void CheckAttackStatus()
    {
        if (isAttacking)
        {
            animator.SetTrigger("attack1");
        }
    }
}
