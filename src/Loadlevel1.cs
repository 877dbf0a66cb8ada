/*
 * Loads the scene at build index 1 when LoadLevel is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loadlevel1 : MonoBehaviour {

    public void LoadLevel()
    {
        
        SceneManager.LoadScene(1);
    }




}
