/*
 * Starts the Gameplay scene behind a loading overlay. Pressing R clears every saved PlayerPrefs
 * value, including coins and unlocked levels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public GameObject loading;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            PlayerPrefs.DeleteAll();
        }
    }
    public void Play()
    {
        loading.SetActive(true);
        SceneManager.LoadScene("Gameplay");
    }
   
}
