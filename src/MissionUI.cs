/*
 * Shows the mission panel at start with the text for the saved level. Closing it resumes time and
 * starts the GameManager timer, and reopening it pauses time.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionUI : MonoBehaviour
{
    public Text txtMission;
    public GameObject panelMission;
    public string[] missions;

    void Start()
    {
        panelMission.SetActive(true);
        // Level is 1-based, so level 1 shows missions[0] and missions needs at least Level
        // entries.
        txtMission.text = missions[Preferences.Instance.Level - 1];
    }
    public void btnCloseBriefing()
    {
        panelMission.SetActive(false);
        Time.timeScale = 1;
        GameManager.isTimerActive = true;
    }
    public void btnOpenBriefing()
    {
        panelMission.SetActive(true);
        Time.timeScale = 0;
    }

}
