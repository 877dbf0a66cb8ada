using UnityEngine;
using UnityEngine.SceneManagement;


public class LevelGameManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    /// <summary>
    /// Freezes scaled time. Nothing in this class sets timeScale back.
    /// </summary>
    public void pause() {
        Time.timeScale = 0f;
    }
}
