/*
 * Tracks the level's score counters and turns them into coins. It counts objectives, headshots and
 * zombie kills, and flashes the headshot or civilian-killed image for one second. At the end of
 * the level, GiveValuesToTexts prices each counter, fills every result text, adds the total to the
 * saved coin balance and refreshes the coin bar texts. Other scripts reach it through the static
 * instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GamePoints : MonoBehaviour
{
    public GameObject headshotImage;
    public GameObject civilianKilledImage;
    [HideInInspector]
    public int objectiveCount;
    [HideInInspector]
    public int headShotsCount;
    [HideInInspector]
    public int zoombieKillsCount;

    public int[] objectivePrice;
    public int headShotPrice;
    public int zoombieKillPrice;
    public Text[] coinBarText;
    public int objectiveCoins, headShotsCoins, zoombieShotsCoins,totalCoins;
   
    public Text[] objectiveText, headShotsText, zoombiesKillText, totalCoinsText;

    public static GamePoints instance;

    public GameLevel gameLevel;

    public GameObject NotEnoughCoinDlg;
    public void Awake()
    {
        instance = this;
    }
    void Start()
    {
        gameLevel = GetComponent<GameLevel>();
    }
    public void HeadShotHit()
    {
        headshotImage.SetActive(true);
        headShotsCount++;
        StartCoroutine(DisableHitShotImage());
    }

    public void CivilianKilledHit()
    {
        civilianKilledImage.SetActive(true);
        // The 100-coin penalty is applied only when the balance covers it; a balance of 60 stays
        // at 60.
        if(GameData.LoadCoin() - 100 >= 0)
        {
            GameData.SaveCoin(GameData.LoadCoin() - 100);
        }
        
        StartCoroutine(DisableHitShotImage());
    }

    /// <summary>
    /// Hides both feedback images, whichever one was shown.
    /// </summary>
    IEnumerator DisableHitShotImage()
    {
        yield return new WaitForSeconds(1);
        headshotImage.SetActive(false);
        civilianKilledImage.SetActive(false);
    }

    public void GiveValuesToTexts()
    {
        Debug.Log("Giving values");

        Debug.Log("Headshots" + headShotsCount);

        // Example: 3 headshots at a price of 10 give 30, and 4 kills at 5 give 20. One objective
        // at a level price of 200 gives 200, for a total of 250.
        headShotsCoins = (headShotsCount * headShotPrice);
        zoombieShotsCoins = (zoombieKillsCount * zoombieKillPrice);

        if (!GameLevel.bonusLevelActive)
        {
            // Normal levels price the objective per level (levelNo - 1), and bonus levels use a
            // flat 300.
            objectiveCoins = (objectiveCount * objectivePrice[(gameLevel.levelNo - 1)]);
        }
        else
        {
            objectiveCoins = (objectiveCount * 300);
        }

        totalCoins = headShotsCoins + zoombieShotsCoins + objectiveCoins;

        for(int i=0;i < objectiveText.Length; i++)
        {
            objectiveText[i].text = "" + objectiveCoins;
        }
      
        for (int i = 0; i < headShotsText.Length; i++)
        {
            headShotsText[i].text = "" + headShotsCoins;
        }
        for (int i = 0; i < zoombiesKillText.Length; i++)
        {
            zoombiesKillText[i].text = "" + zoombieShotsCoins;
        }
        for (int i = 0; i < totalCoinsText.Length; i++)
        {
            totalCoinsText[i].text = "" + totalCoins;
        }

        // Each call adds totalCoins to the stored balance, then shows the new balance.
        SaveCurrentPoints();
        SetTotalCoins();

        
    }


    public void SaveCurrentPoints()
    {
        GameData.SaveCoin(GameData.LoadCoin() + totalCoins);
    }

    public void AddCoins(int value)
    {
        GameData.SaveCoin(GameData.LoadCoin() + value);
        SetTotalCoins();
        // After coins are added, the not-enough-coins dialog closes 0.1 s later.
        StartCoroutine(DisableIAPDilg());
    }

    public void SetTotalCoins()
    {
        for (int i = 0; i < coinBarText.Length; i++)
        {
            coinBarText[i].text = "" + GameData.LoadCoin();
        }
    }

    IEnumerator DisableIAPDilg()
    {
        yield return new WaitForSeconds(0.1f);
        NotEnoughCoinDlg.SetActive(false);
    }
}
