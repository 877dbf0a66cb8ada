/*
 * Starts level six's countdown: one second after Start, LateStart sets GameManager's time to 200
 * and then calls Timer.
 */
using UnityEngine;

namespace Level_6
{
    public class Level6 : MonoBehaviour
    {
        public static Level6 instance;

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
