/*
 * Sets up the chosen level in Awake. It picks the level number, decides between a normal and a
 * bonus level, spawns that level's prefab, places the player at the level's spawner, and picks day
 * or night lights and skybox. Start defers SelectLevel, which fills the level, reward and mission
 * texts from GamePoints and GamePlay. The static bonusLevelActive flag is read by GamePoints and
 * GameState when the level ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameLevel : MonoBehaviour
{
    public Text levelNoText;
    public Text rewardText;
    public Text missionDetailText;
    public int levelNo;

    public GameObject[] levels;
    public GameObject[] levelSpawner;

    //skybox
    public GameObject[] bonusLevels;
    public bool[] dayNightMode;
    public GameObject[] DirectionalLights;
    public Material[] daySkybox;
    Material privateSkybox;

    /// <summary>
    /// When false, the inspector's levelNo is pushed into LevelSelection instead of being read from
    /// it.
    /// </summary>
    public bool loadFromLevelSelection = true;
    public static GameLevel instance;

    public GamePoints gamePoints;
    public GameObject player;

    public static bool bonusLevelActive;

    public GameObject zoombieFindBtn;

    private void Awake()
    {
        Debug.Log("Level selected" + LevelSelection.LevelSelect);

        instance = this;
        //false for testing points in particular level
        if (loadFromLevelSelection)
        {
            levelNo = LevelSelection.LevelSelect;
        }
        else
        {
            LevelSelection.LevelSelect = levelNo;
        }

        Debug.Log("" + (levelNo % 5));
        Debug.Log("" + GameData.LoadBonusLevelPref());

        // Example: with the counter at 2, level 10 gives 10 % 5 = 0 and 10 / 5 = 2, so it is a
        // bonus level. Level 5 is then a normal level.
        if(levelNo%5 == 0 && levelNo/5 == GameData.LoadBonusLevelPref())
        {
            Debug.Log("bonus level");
            bonusLevelActive = true;
            zoombieFindBtn.SetActive(false);
        }
        else
        {
            Debug.Log("Simple level");
            bonusLevelActive = false;
            zoombieFindBtn.SetActive(true);
        }

        if (!bonusLevelActive)
        {
            // Level numbers start at 1, so every per-level array is indexed with levelNo - 1.
            Instantiate(levels[levelNo - 1]);
        }
        else
        {
            Instantiate(bonusLevels[GameData.LoadBonusLevelPref() - 1]);
            // The counter goes up after each bonus level. Once it has passed the last bonus prefab
            // it wraps back to 1.
            GameData.SaveBonusLevelPref(GameData.LoadBonusLevelPref() + 1);
            if(GameData.LoadBonusLevelPref() > bonusLevels.Length)
            {
                GameData.SaveBonusLevelPref(1);
            }
        }

        // set player transform component
        player.transform.position = levelSpawner[levelNo - 1].transform.position;
        // Bonus levels also use the spawner and the day/night setting of their level number.
        player.transform.eulerAngles = levelSpawner[levelNo - 1].transform.eulerAngles;
        //set daymode
        if (!dayNightMode[levelNo - 1])
        {
            // A false entry selects the second skybox and light (night), and a true entry selects
            // the first (day).
            privateSkybox = daySkybox[1];
            //deactivate day light and activatenight light
            DirectionalLights[0].SetActive(false);
            DirectionalLights[1].SetActive(true);
        }
        else
        {
            privateSkybox = daySkybox[0];
            DirectionalLights[0].SetActive(true);
            DirectionalLights[1].SetActive(false);
        }

        RenderSettings.skybox = privateSkybox;
    }
    private void Start()
    {
        // Invoking with no delay still runs SelectLevel after this frame's Start calls, including
        // GamePlay's, which fills maxEnemy.
        Invoke("SelectLevel", 0);
    }
        
    void SelectLevel()
    {
        if (!bonusLevelActive)
        {
            // The "00" format pads the number, so level 7 shows "Day 07".
            levelNoText.text = "Day " + levelNo.ToString("00");
        }
        else
        {
            levelNoText.text = "Bonus Level ";
        }
        Debug.Log("Levl selcted" + levelNo);
        if (GamePoints.instance.objectivePrice.Length > 0)
        {
            if (!bonusLevelActive)
            {
                rewardText.text = "" + gamePoints.objectivePrice[levelNo - 1];
            }
            else
            {
                // A bonus level's reward is a flat 300, the same rate GamePoints uses for bonus
                // objectives.
                rewardText.text = "" + 300; 
            }
        }

        // Singular wording for one enemy, plural otherwise.
        if(GamePlay.Instance.maxEnemy == 1)
        {
            missionDetailText.text = "Kill " + GamePlay.Instance.maxEnemy + " zoombie before a human die";
        }
        else
        {
            missionDetailText.text = "Kill " + GamePlay.Instance.maxEnemy + " zoombies before a human die";
        }
    }

  
}
