/*
 * Ends a dive. When the Player-tagged object enters, it is swapped for AnimatedPlayer. Three
 * seconds later the level completes or the game ends, depending on the rings collected.
 */
using UnityEngine;
using System.Collections;

public class DiverTrigger : MonoBehaviour {
    public GameObject AnimatedPlayer;
    public int Rings;
    public int MaxRingCountToWin;
	// Use this for initialization
	void Start ()
    {
        AnimatedPlayer.SetActive(false);
    }
	
	void OnTriggerEnter (Collider other)
        {
            if(other.CompareTag("Player"))
            {
            other.gameObject.SetActive(false);
            AnimatedPlayer.SetActive(true);
            // Reads the count from the deactivated player; the Player-tagged collider must carry
            // DiverController1.
            Rings = other.GetComponent<DiverController1>().RingCount;
            // Inclusive: with MaxRingCountToWin 10, ten rings completes the level and nine ends
            // the game.
            if(Rings>=MaxRingCountToWin)
            {
                StartCoroutine(CompleteMyLevel());
            }
            else
            {
                StartCoroutine(MakeGameOver());
            }
            }
        }

    IEnumerator CompleteMyLevel()
    {
        yield return new WaitForSeconds(3);
        GameManager.instance.LevelComplete();
    }

    IEnumerator MakeGameOver()
    {
        yield return new WaitForSeconds(3);
        GameManager.instance.GameOver();
    }
}
