/*
 * One second after Start, in scaled time, reports game over to GameManager.
 */
using UnityEngine;

public class GameOver : MonoBehaviour
{

    void Start()
    {
        Invoke("LateStart", 1f);
    }


    void LateStart()
    {
        GameManager.instance.GameOver();
    }
}
