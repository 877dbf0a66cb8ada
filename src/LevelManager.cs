using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public GameObject[] Levels;

    void Awake()
    {
        // Only the chosen level stays active, so only its timer, plane and parking run.
        for (int i = 0; i < Levels.Length; i++)
        {
            Levels[i].SetActive(i == Preferences.Instance.Level - 1);
        }
    }
}
