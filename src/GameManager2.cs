using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager2 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Loads by name, so the scene "GamePlay" must be in the build's scene list.
    /// </summary>
    public void Level1()
    {
        SceneManager.LoadScene("GamePlay");
    }
}
