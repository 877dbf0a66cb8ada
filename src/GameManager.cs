/*
 * Runs a level's UI flow. It exposes itself through the static instance, switches panels on pause,
 * game over and level complete, counts down a timer and loads scenes for the menu buttons.
 * GameOver and LevelComplete each set their own flag and return early if the other already ran, so
 * whichever arrives first decides the ending.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class GameManager : MonoBehaviour
{
    public GameObject pnLevelComplete;
    public GameObject pnGamePlay;
    public GameObject pnGameOver;
    public GameObject pnPause;
    public GameObject nextButton;
    public GameObject pnPleaseWait;

    public LevelManager levelManager;
    public int LoadLevelfrompause;

    public Text timer;
    public int time;
    bool isCompleted;
    bool isOver;

    public GameObject WinText;
    public GameObject losstext;

    public static bool isTimerActive = false;

    bool isTimeUp = false;
    public static GameManager instance;

    void Start()
    {
        // Static fields and Time.timeScale outlive a scene load, so they are reset here for a
        // fresh level.
        isTimerActive = false;
        Time.timeScale = 1;
        AudioListener.pause = false;

        pnPleaseWait.SetActive(false);

        if (!levelManager)
        {
            levelManager = FindObjectOfType<LevelManager>();
        }
        isTimeUp = false;
        losstext.SetActive(false);

    }

    void Awake()
    {
        // Assigned in Awake so other scripts can reach it from their Start methods.
        instance = this;
        MiliPay.Instance.u3dToJava_msg("100", temp, temp);

    }

    public void temp()
    {
    }

    public void btn_Next()
    {
        // Level stops at Levels.Length; with 5 levels, Level 5 stays 5.
        if (Preferences.Instance.Level < levelManager.Levels.Length)
        {
            Preferences.Instance.Level++;
        }


        pnPleaseWait.SetActive(true);
        SceneManager.LoadScene("LoadingScene");
    }

    public void btn_MainMenu()
    {
        // WaitForSeconds runs on scaled time, so without this the half-second wait in lateMenuGo
        // would never end while paused.
        Time.timeScale = 1;

        StartCoroutine(lateMenuGo());



    }
    IEnumerator lateMenuGo()
    {
        pnPleaseWait.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("MainMenu");
    }
    public void btn_Replay()
    {

        SceneManager.LoadScene("LoadingScene");
    }
    public void btn_pause()
    {
        Time.timeScale = 0;
        pnGamePlay.SetActive(false);
        pnPause.SetActive(true);


    }
    public void btn_resume()
    {
        Time.timeScale = 1;
        pnGamePlay.SetActive(true);
        pnPause.SetActive(false);
    }

    public void btn_moreFun()
    {
    }
    public void GameOver()
    {
        if (isOver)
        {
            return;
        }
        isOver = true;
        Debug.Log("Game Over Fun");
        // After LevelComplete only the flag is set, and the game-over panel is not shown.
        if (isCompleted)
        {
            return;
        }
        StartCoroutine(waitGameOver());
    }
    public void LevelComplete()
    {
        if (isCompleted)
        {
            Debug.Log(isCompleted);
            return;
        }
        isCompleted = true;
        Debug.Log("Level Complete Fun");
        if (isOver)
        {
            return;
        }
        StartCoroutine(waitlevelComplete());
    }

    IEnumerator waitlevelComplete()
    {
        Debug.Log("Level Complete");
        // Unlocks one more level only when the highest unlocked level was just beaten. Level 3
        // with LevelUnlock 3 and 5 levels gives LevelUnlock 4; replaying level 2 changes nothing.
        if (Preferences.Instance.Level == Preferences.Instance.LevelUnlock && Preferences.Instance.LevelUnlock < levelManager.Levels.Length)
        {
            Preferences.Instance.LevelUnlock++;
        }
        pnGamePlay.SetActive(false);
        pnLevelComplete.SetActive(true);
        if (Preferences.Instance.Level >= levelManager.Levels.Length)
        {
            nextButton.SetActive(false);
        }
        // The short wait lets the panel appear before time is frozen.
        yield return new WaitForSeconds(0.25f);
        Time.timeScale = 0;
    }
    IEnumerator waitGameOver()
    {


        pnGameOver.SetActive(true);
        pnGamePlay.SetActive(false);
        yield return new WaitForSeconds(2f);
    }
    public void Blast()
    {
    }

    /// <summary>
    /// Each call schedules itself again one second later while time is positive and the level is
    /// still running. It only counts down while isTimerActive is set, and Invoke does not fire
    /// while timeScale is 0.
    /// </summary>
    public void Timer()
    {

        if ((time > 0) && !isOver && !isCompleted)
        {


            if (isTimerActive)
            {
                time -= 1;
                timer.text = time.ToString();


            }
            Invoke("Timer", 1f);
        }
        else
        {
            timer.text = "0";
            GameOver();
        }

    }


}
