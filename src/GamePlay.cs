/*
 * Counts the level's enemies and ends the level when all of them are dead. Start takes every
 * object tagged "Enemy" as maxEnemy. Each IncreaseEnemyKill runs CheckCount, which updates the
 * remaining-count text, copies the kills to GamePoints, arms slow motion for the last kill and
 * calls LevelSuccess when none remain.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlay : MonoBehaviour
{
    static GamePlay instance;
    [HideInInspector]
    public int maxEnemy;
    [HideInInspector]
    public int enemyKilled;
    public GameObject[] enemies;
    public Text zombieCountText;

    public static GamePlay Instance { get => instance; set => instance = value; }

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        enemies = GameObject.FindGameObjectsWithTag("Enemy");
        Debug.Log("EnemyArray Lnegth" + enemies.Length);
        maxEnemy = enemies.Length;
        // The first count display is delayed by 0.2 s.
        Invoke("CheckCount",0.2f);
    }
    
    public void CheckCount()
    {
        if(FPSPlayer.instance.allowSlowMotionAction && enemyKilled == maxEnemy - 1) // for slow motion enemy count will be just for finish
        {
            FPSPlayer.instance.isSlowMotionModeActive = true;
        }

        zombieCountText.text = "" + (maxEnemy - enemyKilled);
        GamePoints.instance.zoombieKillsCount = enemyKilled;
        if (enemyKilled == maxEnemy)
        {
            // Success appears after a 2-second delay, and the finished objective counts toward the
            // coin reward.
            GameState.Instance.LevelSuccess(2);
            GamePoints.instance.objectiveCount++;
        }
    }

    public void IncreaseEnemyKill()
    {
        enemyKilled++;
        CheckCount();
    }

    public void ShowAllZoombies(GameObject notEnoughDialogue)
    {
        if(GameData.LoadCoin() >= 100)
        {
            // The static flag outlives the scene reload below, so the restarted level shows all
            // enemies. This costs 100 coins.
            MoveTowardsCamera.showAllEnemies = true;
            GameData.SaveCoin(GameData.LoadCoin() - 100);
            GameState.Instance.Restart();
        }
        else
        {
            notEnoughDialogue.SetActive(true);
        }
        
    }
}
