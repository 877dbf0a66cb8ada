/*
 * Ends the level when a collider tagged othertag enters this trigger. ShowEnd hides the aircraft
 * and main camera, shows the still camera display, adds 10 to the shared static points, waits 4
 * seconds and then calls GameManager's LevelComplete.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Level_2
{
    public class Parking : MonoBehaviour
    {
        public string othertag = "Plane";

        public GameObject StilCameraDisplay;
        public GameObject Aircraft;
        public GameObject mainCamera;
        // Start is called before the first frame update
        void Start()
        {
            StilCameraDisplay.SetActive(false);
        }

        private void OnTriggerEnter(Collider other)
        {
            // Every matching entry starts another coroutine, so each one adds 10 more.
            if (other.CompareTag(othertag))
            {
                StartCoroutine(ShowEnd());
            }
        }

        IEnumerator ShowEnd()
        {
            Aircraft.SetActive(false);
            mainCamera.SetActive(false);
            StilCameraDisplay.SetActive(true);
            UnityStandardAssets.Vehicles.Aeroplane.AeroplaneController.points += 10;
            yield return new WaitForSeconds(4f);
            GameManager.instance.LevelComplete();
        }
    }
}
