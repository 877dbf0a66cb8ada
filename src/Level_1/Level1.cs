/*
 * Runs level one's opening tutorial and starts its countdown. Start shows the throttle-up prompt,
 * starts a timed prompt coroutine and schedules LateStart one second later. Update reads the
 * scrollbar abc and swaps the throttle prompts as its value crosses 0.5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Level_1
{
    public class Level1 : MonoBehaviour
    {

        public static Level1 instance;

        public GameObject ThrottleUpInstruction;
        public GameObject ThrottleDownInstruction;
        public GameObject JoystickUpInstruction;
        /// <summary>
        /// Update reacts to the scrollbar only while this is 1 or less. Each frame with a value
        /// below 0.5 adds one, so two such frames end the tutorial checks; a value of exactly 0.5
        /// changes nothing.
        /// </summary>
        public int instCount;
        public Scrollbar abc;
        private void Awake()
        {
            instance = this;
        }

        private void Start()
        {
            ThrottleUpInstruction.SetActive(true);
            ThrottleDownInstruction.SetActive(false);
            JoystickUpInstruction.SetActive(false);
            StartCoroutine(InstructionsGenerate());
            Invoke("LateStart", 1f);
        }

        private void Update()
        {
            if (instCount<=1)
            {
                if (abc.value > 0.5)
                {
                    ThrottleUpInstruction.SetActive(false);
                    ThrottleDownInstruction.SetActive(true);
                }
                if (abc.value < 0.5)
                {
                    ThrottleDownInstruction.SetActive(false);
                    instCount++;
                }
            }
        }
        /// <summary>
        /// Prompts change at 2 s, 10 s and 20 s after Start. The 2 s step shows the throttle-up
        /// prompt again even if Update has already hidden it.
        /// </summary>
        IEnumerator InstructionsGenerate()
        {
            yield return new WaitForSeconds(2f);
            ThrottleUpInstruction.SetActive(true);
            yield return new WaitForSeconds(8f);
            JoystickUpInstruction.SetActive(true);
            yield return new WaitForSeconds(10f);
            JoystickUpInstruction.SetActive(false);
        }

        /// <summary>
        /// Invoke calls this by its name string, so renaming it stops the delayed call.
        /// </summary>
        public void LateStart()
        {
            GameManager.instance.time = 200;
            GameManager.instance.Timer();
        }
    }
}
