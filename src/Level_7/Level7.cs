/*
 * Sets up level seven. Start leaves only the first checkpoint active and hides the second
 * checkpoint and the finishing point. One second later, LateStart sets GameManager's time to 200
 * and calls Timer.
 */
using UnityEngine;

namespace Level_7
{
    public class Level7 : MonoBehaviour
    {
        public static Level7 instance;
        public GameObject Checkpoint1;
        public GameObject Checkpoint2;
        public GameObject finishingPoint;

        private void Awake()
        {
            instance = this;
        }
        private void Start()
        {
            Invoke("LateStart", 1f);
            Checkpoint1.SetActive(true);
            Checkpoint2.SetActive(false);
            finishingPoint.SetActive(false);
        }
        public void LateStart()
        {
            GameManager.instance.time = 200;
            GameManager.instance.Timer();
        }
    }
}
