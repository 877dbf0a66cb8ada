/*
 * Resets time scale to 1, calls LevelSelection.startDialog, loads GamePlay, then schedules the
 * empty LateStart one second later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class LoadingScene : MonoBehaviour
{
    void Start()
    {
        Time.timeScale = 1;
        LevelSelection.startDialog();
        SceneManager.LoadScene("GamePlay");
        Invoke("LateStart", 1.0f);
    }

    private void LateStart()
    {
    }
}
