/*
 * Applies damage to a character's HealthManager and reacts to it on screen: it updates the
 * floating health bar, gives the headshot reward and switches to ragdoll on death. One overload
 * takes a plain hit from an enemy attack and another takes a raycast hit with a body part. Both
 * subtract first and then let HealthManager.CheckStatus run the death logic. Start finds the
 * player and turns the health canvas and help sprite toward it once.
 */
using UnityEngine;
using MLSpace;
using UnityEngine.UI;

public class DamageHandler : MonoBehaviour
{
    private Animator animator;
    private HealthManager healthManager;


    public GameObject healthCanvas;
    public GameObject helpMeSprite;
    public Image healthProgressBar;

    [HideInInspector]
    public bool civilianKilledbyPlayer;

    private GameObject player;

    public void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        healthManager = GetComponent<HealthManager>();
        animator = GetComponent<Animator>();
        HealthBarLookAtPlayer();
    }
    public void ApplyDamage(float damage, GameObject sourceObject)
    {
        // Melee path: CheckStatus runs before the death animation, so kill counting and game-over
        // logic happen before the "dead" trigger. The trigger fires only when the attacker is
        // tagged "Enemy".
        healthManager.currentHealth -= damage;
        healthManager.CheckStatus();

        if (healthManager.currentHealth <= 0 && sourceObject.CompareTag("Enemy"))
        {
            animator.SetTrigger("dead");
        }
        
    }

    public void ApplyDamage(float damage, RaycastHit hit, Vector3 directionWithForce,GameObject sourceObject,string bodyPart)
    {
        healthManager.currentHealth -= damage;

        // A killing shot clamps health to zero; a killing headshot, even one that lands exactly on
        // zero, earns the headshot reward.
        if(healthManager.currentHealth <= 0)
        {
            healthManager.currentHealth = 0;
            if (helpMeSprite)
            {
                helpMeSprite.SetActive(false);
            }

            Debug.Log(bodyPart);

            if (bodyPart == "Head")
            {
                GamePoints.instance.HeadShotHit();
            }
            
        }

        // Example: 40 health of 100 max gives a fillAmount of 0.4, and a killing shot shows 0
        // because health was clamped above.
        if (healthCanvas)
        {
            if (!healthCanvas.activeSelf)
            {
                healthCanvas.SetActive(true);
            }
            healthProgressBar.fillAmount = healthManager.currentHealth / healthManager.maxHealth;
        }

        
        // This flag must be set before CheckStatus below, because HealthManager reads it to choose
        // between the finish camera and the coin penalty.
        if (gameObject.CompareTag("human"))
        {
            Debug.Log("killed a civilian");
            civilianKilledbyPlayer = true;
        }

        healthManager.CheckStatus();
        animator.SetTrigger("hit");

        if (healthManager.currentHealth <= 0)
        {
            // The ragdoll gets the raycast hit and force only when this shot left health at zero.
            GetComponent<RagdollHitReaction>().doRagdoll(hit, directionWithForce);

            if (healthCanvas)
            {
                healthCanvas.SetActive(false);
            }

        }
    }


    public void HealthBarLookAtPlayer()
    {
        if (healthCanvas)
        {
            healthCanvas.transform.LookAt(player.transform);
        }
        if (helpMeSprite)
        {
            helpMeSprite.transform.LookAt(player.transform);
        }
    }
}
