/*
 * Starts level five's countdown: one second after Start, LateStart sets GameManager's time to 200
 * and then calls Timer.
 */
using UnityEngine;

namespace Level_5
{
    public class Level5 : MonoBehaviour
    {
        public static Level5 instance;

        private void Awake()
        {
            instance = this;
        }
        private void Start()
        {
            Invoke("LateStart", 1f);
        }
        public void LateStart()
        {
            GameManager.instance.time = 200;
            GameManager.instance.Timer();
        }
    }
}
