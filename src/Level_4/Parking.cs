/*
 * Ends the level when a collider tagged othertag enters this trigger. Start hides the yacht plane
 * and camera. Showplane swaps the player's plane and camera for them, adds 10 to the shared static
 * points and calls LevelComplete 3 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Level_4
{
    public class Parking : MonoBehaviour
    {
        public string othertag = "Plane";

        public GameObject PlayerPlane;
        public GameObject YachtPlane;

        public GameObject PlayerCamera;
        public GameObject YachtCamera;
        // Start is called before the first frame update
        void Start()
        {
            YachtPlane.SetActive(false);
            YachtCamera.SetActive(false);
        }

        private void OnTriggerEnter(Collider other)
        {
            // Every matching entry starts another coroutine, so each one adds 10 more.
            if (other.CompareTag(othertag))
            {
                StartCoroutine(Showplane());
            }
        }

        IEnumerator Showplane()
        {
            PlayerPlane.SetActive(false);
            PlayerCamera.SetActive(false);
            YachtPlane.SetActive(true);
            YachtCamera.SetActive(true);
            UnityStandardAssets.Vehicles.Aeroplane.AeroplaneController.points += 10;
            yield return new WaitForSeconds(3f);
            GameManager.instance.LevelComplete();
        }
    }
}
