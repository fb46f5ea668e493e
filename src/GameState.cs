/*
 * Controls the flow of a level. Awake publishes the Instance, and Start resets the time scale and
 * collects the civilians tagged "human". PlayBtn starts the mission and the civilians' spline
 * movement. GameOver and LevelSuccess set their flags and play the finish sound. After a delay
 * they show the result dialogue, compute the coin reward, hide the gameplay UI and show an
 * interstitial ad two seconds later. The class also handles pause and resume through
 * Time.timeScale and the loading of scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameState : MonoBehaviour
{
    public GameObject gameOverDialogue;
    public GameObject successDialogue;
    public GameObject pauseDialogue;

    public GameObject missionStatement;

    public GameObject loading;
    [HideInInspector]
    public bool isGameOver;
    [HideInInspector]
    public bool isLevelSuccess;
    [HideInInspector]
    public bool isPaused;
    [HideInInspector]
    public bool isMissionStart;
    public GameObject[] UIObjects;

    public AudioSource mainAudiosSource;
    public GameObject levelLoadFadeObj;
    public AudioClip levelFinishSound;

    public static GameState Instance;
    GameObject[] civilians;
    private void Awake()
    {
        Instance = this;
    }
    
    void Start()
    {
        // Time.timeScale is global and persists across scene loads, so a scene loaded while paused
        // would otherwise stay frozen.
        StartTime();
        civilians = GameObject.FindGameObjectsWithTag("human");
    }

    public void GameOver(float timeDelay = 0)
    {
        isGameOver = true;
        mainAudiosSource.clip = levelFinishSound;
        mainAudiosSource.Play();
        StartCoroutine(GameOverDelay(timeDelay));
    }
    IEnumerator GameOverDelay(float timeDelay)
    {
        // WaitForSeconds counts scaled time, so this delay stalls while the game is paused.
        yield return new WaitForSeconds(timeDelay);
        // Hides the mission statement if the game ends before the mission was started.
        if (missionStatement.activeSelf)
        {
            missionStatement.SetActive(false);
        }
        gameOverDialogue.SetActive(true);
        GamePoints.instance.GiveValuesToTexts();
        UIVisibility(false);

        Invoke("ShowAd", 2f);
    }

    public void LevelSuccess(float timeDelay = 0)
    {
        isLevelSuccess = true;
        mainAudiosSource.clip = levelFinishSound;
        mainAudiosSource.Play();
        StartCoroutine(LevelSuccessDelay(timeDelay));
    }

    IEnumerator LevelSuccessDelay(float timeDelay)
    {
        yield return new WaitForSeconds(timeDelay);
        successDialogue.SetActive(true);
        GamePoints.instance.GiveValuesToTexts();
        UIVisibility(false);
        // Raises the unlocked level only when it is higher than the current value. Example:
        // winning level 3 with LevelOpen at 3 sets it to 4, while replaying level 2 leaves it at
        // 4. Bonus levels never unlock anything.
        if(!GameLevel.bonusLevelActive && PlayerPrefs.GetInt("LevelOpen") < LevelSelection.LevelSelect + 1)
        {
            PlayerPrefs.SetInt("LevelOpen", (LevelSelection.LevelSelect + 1));
        }
        Invoke("ShowAd", 2f);
        Debug.Log("Level Open" + PlayerPrefs.GetInt("LevelOpen"));
    }

    public void MissionStatement(bool value)
    {
        missionStatement.SetActive(value);
    }
    public void homeBtn()
    {
        OnLoading();
        SceneManager.LoadScene("MainMenu");
    }
    public void PlayBtn()
    {
        // MoveTowards.Update waits for this flag before any enemy moves.
        isMissionStart = true;
        CameraControl.instance.CameraStatus(true);
        foreach(GameObject civi in civilians)
        {
            civi.GetComponent<SWS.splineMove>().Move();
        }
        MissionStatement(false);
        UIVisibility(true);
        GameObject fade = Instantiate(levelLoadFadeObj);
        // The fade runs over the now-started level, 0.7 s to black.
        fade.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black, 0.7f, true);
    }
    

    public void Restart()
    {
        OnLoading();
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Next()
    {
        // Loads the main menu, the same as homeBtn.
        OnLoading();
        SceneManager.LoadScene("MainMenu");
    }

    public void Pause()
    {
        StopTime();
        isPaused = true;
        UIVisibility(false);
        pauseDialogue.SetActive(true);
    }

    public void Resume()
    {
        StartTime();
        UIVisibility(true);
        isPaused = false;
        pauseDialogue.SetActive(false);
    }

    public void StopTime()
    {
        Time.timeScale = 0;
    }
    public void StartTime()
    {
        Time.timeScale = 1;
    }

    public void OnLoading()
    {
        loading.SetActive(true);
    }

    public void UIVisibility(bool value)
    {
        foreach(GameObject uiObj in UIObjects)
        {
            uiObj.SetActive(value);
        }

        // The zoom overlay is toggled only while zoomed, so it hides and returns together with the
        // rest of the UI.
        if (FPSPlayer.instance.zoomed)// zoomed Screen
        {  
            FPSPlayer.instance.zoomScreen.SetActive(value);
        }

    }

    public void PlayButtonSound()
    {
        SoundManager.instance.PlayingSound("button");
    }

    public void SwitchScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    public void ShowAd()
    {
        GenericSingletonClass<AdServerManager>.Instance.showInterstial();
    }
}
