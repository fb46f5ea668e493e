/*
 * Static wrapper around PlayerPrefs that keeps the keys for coins, per-player upgrade fills, the
 * selected player, the ad flag, the first-open flag and the bonus-level counter. The field keys
 * are public statics, so other code can use the same names.
 */
using UnityEngine;

public class GameData : MonoBehaviour
{
    public static string coinsPref = "coins";

    public static string zoomPref = "zoom";

    public static string capacityPref = "capacity";

    public static string reloadTimePref = "reload";

    public static string powerPref = "power";

    public static string stabilityPref = "stability";

    public static string playerPrefs = "player";

    public static string bonusLevelPrefs = "bonusLevels";
    public static void SaveCoin(int value)
    {
        PlayerPrefs.SetInt(coinsPref, value);
    }

    public static int LoadCoin()
    {
        return PlayerPrefs.GetInt(coinsPref);
    }

    public static void SavePowerUpsFill(int playerNo,string tag, int fillAmount)
    {
        // The key is built from parts: player number 2 and tag "zoom" give "player2_zoom_Fill". An
        // unsaved key loads as 0.
        PlayerPrefs.SetInt(playerPrefs + playerNo + "_" + tag + "_Fill", fillAmount);
        Debug.Log("Saving Power up" + playerPrefs + playerNo + "_" + tag + "_Fill " + fillAmount);
    }
    public static int LoadPowerUpsFill(int playerNo, string tag)
    {
        return PlayerPrefs.GetInt(playerPrefs + playerNo + "_" + tag + "_Fill");
    }

    public static void SaveRemoveAds(int value)
    {
        PlayerPrefs.SetInt("RemoveAds", value);
    }
    public static int LoadRemoveAds()
    {
        return PlayerPrefs.GetInt("RemoveAds");
    }


    public static void SavePlayerPref(int playerNo,int value)
    {
        // Numbered keys such as "player3" are separate from the bare "player" key, which holds the
        // selected player.
        PlayerPrefs.SetInt(playerPrefs + playerNo, value);
    }
    public static int LoadPlayerPrefs(int playerNo)
    {
        return PlayerPrefs.GetInt(playerPrefs + playerNo);
    }

    public static void SaveSelectedPlayerPref(int value)
    {
        PlayerPrefs.SetInt(playerPrefs, value);
    }
    public static int LoadSelectedPlayerPrefs()
    {
        // The default is 1, so the first player counts as selected before anything is saved.
        return PlayerPrefs.GetInt(playerPrefs,1);
    }

    public static void SetFirstOpening(int value)
    {
        PlayerPrefs.SetInt("firstOpened", value);
    }
    public static int CheckFirstOpening()
    {
        return PlayerPrefs.GetInt("firstOpened");
    }

    public static void SaveBonusLevelPref(int value)
    {
        PlayerPrefs.SetInt(bonusLevelPrefs, value);
    }
    public static int LoadBonusLevelPref()
    {
        // The default is 1, so the first bonus level is due at level 5, since GameLevel compares
        // levelNo / 5 with this counter.
        return PlayerPrefs.GetInt(bonusLevelPrefs, 1);
    }
}
