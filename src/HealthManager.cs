/*
 * Holds a character's health and runs its death once health reaches zero. Start picks a death
 * sound from the object's name, optionally unparents the object, fills health and borrows the
 * player's AudioSource. CheckStatus, called by DamageHandler after each change, updates the health
 * bar. The first time health is at or below zero, it sets the playerDead latch (read by EnemyAI
 * and MoveTowards), then runs the civilian or enemy death handling, enables the on-death objects
 * and plays the sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthManager : MonoBehaviour
{
    public float maxHealth = 100f;
    public float currentHealth;
    public bool deParentOnStart = true;

    public enum BehaviourAction { player, enemy, civilian }
    public Image healthProgress;
    public GameObject healthBarCanvas;
    public AudioSource audioSource;

    public AudioClip deathSound;

    GameObject player;
    public bool playerDead;
    public GameObject[] onDieObjects;
    public BehaviourAction behaviour;

    string gender;

    // Start is called before the first frame update
    void Start()
    {
        gender = gameObject.name;
        if (behaviour == BehaviourAction.enemy)
        {
            // Enemy names need at least six characters, and names starting with "Female" get the
            // female death sound.
            gender = gender.Substring(0, 6);
            if (gender == "Female")
            {
                deathSound = Resources.Load<AudioClip>("EnemyDeath_Female");
            }
            else
            {
                deathSound = Resources.Load<AudioClip>("EnemyDeath_Male");
            }
        }
        else if(behaviour == BehaviourAction.civilian)
        {
            // Civilian names need at least nine characters, and only names starting with
            // "Civilian4" get the female sound.
            gender = gender.Substring(0, 9);
            if (gender == "Civilian4")
            {
                deathSound = Resources.Load<AudioClip>("HumanDeath_Female");
            }
            else
            {
                deathSound = Resources.Load<AudioClip>("HumanDeath_Male");
            }
        }

        Debug.Log("Gender " + gender);

        if (deParentOnStart)
        {
            transform.parent = null;
        }
        currentHealth = maxHealth;
        player = GameObject.FindGameObjectWithTag("Player");
        // Death sounds play through the player's AudioSource, so they are heard at the player
        // wherever the victim is.
        audioSource = player.GetComponent<AudioSource>();


    }

    public void CheckStatus()
    {
        if (healthProgress)
        {
            healthProgress.fillAmount = currentHealth / maxHealth;
        }

        // The latch makes death handling run once, however many more hits arrive.
        if (currentHealth <= 0 && !playerDead)
        {
            playerDead = true;
            if(behaviour == BehaviourAction.civilian)
            {
                
                // Only the first civilian death ends the game, and none does once the level is won;
                // the camera and penalty logic are skipped for deaths after the game is over.
                if (!GameState.Instance.isGameOver)
                {
                    if (!GameState.Instance.isLevelSuccess)
                    {
                        GameState.Instance.GameOver();
                    }
                    // DamageHandler sets this flag before calling CheckStatus. A civilian who was
                    // not killed by the player turns the finish camera to the body's follow point,
                    // and one who was costs the coin penalty.
                    if (!GetComponent<DamageHandler>().civilianKilledbyPlayer)
                    {
                        Debug.Log("Civilian not killed by player");
                        GameObject.FindGameObjectWithTag("finishCam").GetComponent<MoveTowardsCamera>().SelectTarget(transform.Find("cameraFollowPoint"));
                    }
                    else
                    {
                        GamePoints.instance.CivilianKilledHit();
                    }


                    if (GetComponent<SWS.splineMove>())
                    {
                        GetComponent<SWS.splineMove>().Stop();
                    }

                }
                       
            }
            else if(behaviour == BehaviourAction.enemy)
            {
                // Each enemy death counts once toward the level's kill target.
                GamePlay.Instance.IncreaseEnemyKill();
            }

            if (onDieObjects != null)
            {
               foreach(GameObject obj in onDieObjects)
                {
                    obj.SetActive(true);
                }
            }

            if (deathSound)
            {
                audioSource.PlayOneShot(deathSound);
            }
        }
    }
}
