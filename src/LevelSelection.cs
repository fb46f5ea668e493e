using UnityEngine;

/// <summary>
/// Holds the level that Gameplay plays. The menu's level buttons pick only a level that is open:
/// level 1, or one up to the saved "LevelOpen".
/// </summary>
public class LevelSelection : MonoBehaviour
{
    public static int LevelSelect = 1;

    public void SelectLevel(int levelNo)
    {
        if (levelNo == 1 || levelNo <= PlayerPrefs.GetInt("LevelOpen"))
        {
            LevelSelect = levelNo;
        }
        else
        {
            Debug.Log("Level " + levelNo + " is locked");
        }
    }
}
