using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Sits on the level canvas with the level buttons.
/// </summary>
public class LevelSelection : MonoBehaviour
{
    public static LevelSelection instance;

    public GameObject[] levels;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // A level's button responds only while that level is unlocked.
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].GetComponent<Button>().interactable = i < Preferences.Instance.LevelUnlock;
        }
    }

    /// <summary>
    /// Stores the chosen level, counted from 1, and goes through the loading scene.
    /// </summary>
    public void btn_Level(int level)
    {
        Preferences.Instance.Level = level;
        SceneManager.LoadScene("LoadingScene");
    }

    public static void startDialog()
    {
        if (MiliPay.Instance != null)
        {
            MiliPay.Instance.u3dToJava_msg("100", null, null);
        }
    }
}
